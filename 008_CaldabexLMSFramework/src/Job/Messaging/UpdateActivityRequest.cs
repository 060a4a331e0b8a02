/*
 * Job payload for an activity update. It holds affected users both as a list and as a string,
 * presented lesson ids, a counter, the activity id and an edited flag. Both lists start empty.
 */
using System.Collections.Generic;
using Caldabex.LMS.Common.Enums;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    public class UpdateActivityRequest : BaseJobRequest
    {
        public UpdateActivityRequest(int BranchId, JobType JobType) : base(BranchId, JobType)
        {
            UserIds = new List<int>();
            PresentedLessonIds = new List<int>();
        }
        public string StringUserIds { get; set; }
        public List<int> UserIds { get; set; }
        public int Counter { get; set; }
        public List<int> PresentedLessonIds { get; set; }
        public int ActivityId { get; set; }
        public bool IsEdited { get; set; }
    }
}
