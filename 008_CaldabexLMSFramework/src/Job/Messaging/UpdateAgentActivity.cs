/*
 * Job payload with no fields beyond the branch and JobType carried by BaseJobRequest.
 */
using Caldabex.LMS.Common.Enums;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    public class UpdateAgentActivity : BaseJobRequest
    {
        public UpdateAgentActivity(int BranchId, JobType JobType) : base(BranchId, JobType)
        {
        }
    }
}
