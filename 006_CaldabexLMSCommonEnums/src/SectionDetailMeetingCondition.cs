using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// انواع وضعیت جلسه مجازی
    /// </summary>
    public enum SectionDetailMeetingCondition
    {
        /// <summary>
        ///          جلسه مجازی
        /// </summary>
        [LocalizedDescription(nameof(WebResource.ParticipatingInMeeting), typeof(WebResource))]
        ParticipatingInMeeting = 1,

        /// <summary>
        /// شرکت در جلسه به مدت
        /// </summary>
        [LocalizedDescription(nameof(WebResource.ParticipatingInMeetingInDuration), typeof(WebResource))]
        ParticipatingInMeetingInDuration = 2
    }
}
