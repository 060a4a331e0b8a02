using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// Backed by byte; FromDate shares its display resource name with ResultViewType.FromDate, so
    /// both show the same localized text.
    /// </summary>
    public enum ProjectAnswerViewType: byte
    {
        /// <summary>
        /// پس از کسب نمره در این پروژه
        /// </summary>
        [LocalizedDescription(nameof(WebResource.AfterTakeScore), typeof(WebResource))]
        AfterTakeScore = 1,
        /// <summary>
        /// پس از پایان موعد پاسخگویی
        /// </summary>
        [LocalizedDescription(nameof(WebResource.AfterDeadline), typeof(WebResource))]
        AfterDeadline = 2,
        /// <summary>
        /// از تاریخ -
        /// </summary>
        [LocalizedDescription(nameof(WebResource.FromDate), typeof(WebResource))]
        FromDate = 3
    }
}
