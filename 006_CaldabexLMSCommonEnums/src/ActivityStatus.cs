/*
 * Activity states numbered 1 to 5. Each member's Display attribute names a WebResource entry whose
 * key matches the member, and that entry supplies its localized label.
 */
using System.ComponentModel.DataAnnotations;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// No member is 0, so default(ActivityStatus) matches none of the named states.
    /// </summary>
    public enum ActivityStatus
    {
        [Display(Name = "NotViewed", ResourceType = typeof(WebResource))]
        NotViewed = 1,
        [Display(Name = "Viewing", ResourceType = typeof(WebResource))]
        Viewing = 2,
        [Display(Name = "Completed", ResourceType = typeof(WebResource))]
        Completed = 3,
        [Display(Name = "NotCompleted", ResourceType = typeof(WebResource))]
        NotCompleted = 4,
        [Display(Name = "BeenReset", ResourceType = typeof(WebResource))]
        BeenReset = 5,
    }
}
