/*
 * Byte-backed choices, 1 to 3, for when an answer may be viewed. Each member's
 * LocalizedDescription key equals its name and is resolved through WebResource.
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum AnswerViewType : byte
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("AfterAnswerSent", typeof(WebResource))]
        AfterAnswerSent = 1,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("AfterDeadline", typeof(WebResource))]
        AfterDeadline = 2,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("FromDate", typeof(WebResource))]
        FromDate = 3,
    }
}
