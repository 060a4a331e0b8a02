/*
 * Byte-backed gender with WebResource labels. Unknown is 0 although it is declared last, so a
 * default value reads as Unknown.
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum Gender : byte
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("Male", typeof(WebResource))]
        Male = 1,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("Female", typeof(WebResource))]
        Female = 2,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("Unknown", typeof(WebResource))]
        Unknown = 0,
    }
}
