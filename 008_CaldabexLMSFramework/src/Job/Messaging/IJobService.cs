/*
 * Sends one request of type TEntity asynchronously, returning a Task to await.
 */
using System.Threading.Tasks;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    public interface IJobService<TEntity>
    {
        Task SendRequeest(TEntity Request);
    }
}
