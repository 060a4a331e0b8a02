using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// نظارت بر ارسال صفحه تکلیف دانشجو
    /// </summary>
    public enum PracticeCondition
    {
        /// <summary>
        /// ارائه پاسخ
        /// </summary>
        [LocalizedDescription(nameof(WebResource.AnswerToPractice), typeof(WebResource))]
        AnswerToPractice = 1,
        /// <summary>
        /// کسب درصد نمره
        /// </summary>
        [LocalizedDescription(nameof(WebResource.TakePercentageOfScoreInPractice), typeof(WebResource))]
        TakePercentageOfScoreInPractice = 2
    }
}
