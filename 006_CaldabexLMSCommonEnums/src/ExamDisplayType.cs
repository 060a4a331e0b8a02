/*
 * Byte-backed exam page layouts with WebResource labels: all questions on one page (1) or one
 * question per page (2).
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum ExamDisplayType : byte
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("AllQuestionsInOnePage", typeof(WebResource))]
        AllQuestionsInOnePage = 1,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("EveryQuestionInAPage", typeof(WebResource))]
        EveryQuestionInAPage = 2,
    }
}
