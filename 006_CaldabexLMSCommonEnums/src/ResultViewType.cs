/*
 * Byte-backed options for when results are shown, each labelled through a WebResource description.
 */
using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum ResultViewType : byte
    {
        /// <summary>
        /// پس از شروع نظرسنجی
        /// </summary>
        [LocalizedDescription((nameof(WebResource.AfterStartSurvay)), typeof(WebResource))]
        AfterStartSurvay = 1,

        [LocalizedDescription(nameof(WebResource.AfterEndDate), typeof(WebResource))]
        AfterEndDate = 2,

        /// <summary>
        /// FromDate uses the same WebResource key as ProjectAnswerViewType.FromDate, so both show
        /// the same label.
        /// </summary>
        [LocalizedDescription((nameof(WebResource.FromDate)), typeof(WebResource))]
        FromDate = 3
    }
}
