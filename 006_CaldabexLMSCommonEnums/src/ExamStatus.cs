/*
 * Exam participation states 1 to 4, labeled through the Display attribute from WebResource.
 * Members 2 to 4 share their names, resource keys and values with ActivityStatus.
 */
using System.ComponentModel.DataAnnotations;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum ExamStatus : int
    {
        [Display(Name = "HasNotTakePart", ResourceType = typeof(WebResource))]
        HasNotTakePart = 1,
        [Display(Name = "Viewing", ResourceType = typeof(WebResource))]
        Viewing = 2,
        [Display(Name = "Completed", ResourceType = typeof(WebResource))]
        Completed = 3,
        [Display(Name = "NotCompleted", ResourceType = typeof(WebResource))]
        NotCompleted = 4,
    }
}
