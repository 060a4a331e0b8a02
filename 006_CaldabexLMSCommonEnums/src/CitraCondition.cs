/*
 * Two int-backed condition kinds, 1 and 2. Each member's LocalizedDescription key matches its name
 * and is looked up in WebResource.
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum CitraCondition : int
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ParticipatingInCitraSession",typeof(WebResource))]
        ParticipatingInCitraSession = 1,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ParticipatingInCitraSessionInDuration",typeof(WebResource))]
        ParticipatingInCitraSessionInDuration = 2,
    }
}
