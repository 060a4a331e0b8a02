/*
 * Two restriction states, Allowed as 1 and Banned as 2, each labelled from WebResource.
 */
using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// Binary literals are used, but with no Flags attribute the values are compared as single
    /// states.
    /// </summary>
    public enum SessionRestrictionStatus
    {
        /// <summary>
        ///           Allowed
        /// </summary>
        [LocalizedDescription(nameof(WebResource.Allowed), typeof(WebResource))]
        Allowed = 0b_001,

        /// <summary>
        ///          Banned
        /// </summary>
        [LocalizedDescription(nameof(WebResource.Banned), typeof(WebResource))]
        Banned = 0b_010
    }
}
