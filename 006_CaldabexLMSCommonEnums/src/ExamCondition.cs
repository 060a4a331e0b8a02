/*
 * Exam conditions, int values 1 and 2. Each is labeled through a LocalizedDescription key matching
 * its name in WebResource.
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum ExamCondition : int
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ParticipatingInExam", typeof(WebResource))]
        ParticipatingInExam = 1,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("TakePercentageOfExamScore", typeof(WebResource))]
        TakePercentageOfExamScore = 2,
    }
}
