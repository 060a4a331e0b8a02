/*
 * Announcement kinds stored as short values 1 to 4. Each member's LocalizedDescription key spells
 * the member name, and that key is resolved against WebResource for its label.
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum AnnouncementType : short
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("Normal", typeof(WebResource))]
        Normal = 1,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("Confirmation", typeof(WebResource))]
        Confirmation = 2,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("Critical", typeof(WebResource))]
        Critical = 3,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("Warning", typeof(WebResource))]
        Warning = 4,
    }
}
