/*
 * Message list sort orders with labels from WebResource. UnreadFirst is 0, so it is the default
 * ordering.
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum MessageSortingStatus : int
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("UnreadFirst", typeof(WebResource))]
        UnreadFirst = 0,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("LastSentFirst", typeof(WebResource))]
        LastSentFirst = 1,
    }
}
