/*
 * User status reasons, int-backed from 1 to 5, most of them naming why an account is locked. Each
 * member's LocalizedDescription key is spelled exactly like the member and is resolved against
 * WebResource, so the resource entries must use these same spellings. No member is 0, so an unset
 * value has no label.
 */
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    public enum EUserStatusType
    {
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ForLockNotAcitvity", typeof(WebResource))]
        ForLockNotAcitvity = 1,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ForLockNotIncorrectPassword", typeof(WebResource))]
        ForLockNotIncorrectPassword = 2,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ForLockAfterRegister", typeof(WebResource))]
        ForLockAfterRegister = 3,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ForLockExpirePassword", typeof(WebResource))]
        ForLockExpirePassword = 4,
        [Caldabex.LMS.Common.Resource.LocalizedDescription("ToManySendOtpCode", typeof(WebResource))]
        ToManySendOtpCode = 5,
    }
}
