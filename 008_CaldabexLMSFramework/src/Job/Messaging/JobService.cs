/*
 * Publishes job requests of any BaseJobRequest subtype through an injected queue producer. Every
 * request goes under the name "ExcuteJob", using RabbitMQ connection settings taken from
 * QueuingHelper.
 */
using System.Threading.Tasks;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Framework.Queuing;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    public class JobService<TEntity> : IJobService<TEntity> where TEntity : BaseJobRequest
    {
        private readonly IQueueProducer<TEntity> _BaseJobRequestQueueProducer;
        /// <summary>
        /// Set by a field initializer, so the settings are read once when the service is created,
        /// not on each send.
        /// </summary>
        private readonly RabitMQConnectionViewModel GetRabitMQConnectionModel = QueuingHelper.GetRabitMQConnectionModel();

        public JobService(IQueueProducer<TEntity> BaseJobRequestQueueProducer)
        {
            _BaseJobRequestQueueProducer = BaseJobRequestQueueProducer;
        }
        
        /// <summary>
        /// Enqueue runs synchronously inside this async method. Any exception it throws surfaces
        /// through the returned task rather than at the call.
        /// </summary>
        public async Task SendRequeest(TEntity Request)
        {
            _BaseJobRequestQueueProducer.Enqueue("ExcuteJob" ,Request,GetRabitMQConnectionModel);
        }
    }
}
