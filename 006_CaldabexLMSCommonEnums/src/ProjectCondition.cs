/*
 * Project conditions, each labelled by a LocalizedDescription that points at a WebResource entry.
 */
using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// Keys come from nameof, so a missing WebResource property stops the build.
    /// </summary>
    public enum ProjectCondition
    {
        /// <summary>
        /// ارائه پاسخ
        /// </summary>
        [LocalizedDescription(nameof(WebResource.AnswerToProject), typeof(WebResource))]
        AnswerToProject = 1,
        /// <summary>
        /// کسب درصد نمره
        /// </summary>
        [LocalizedDescription(nameof(WebResource.TakePercentageOfScoreInProject), typeof(WebResource))]
        TakePercentageOfScoreInProject = 2
    }
}
