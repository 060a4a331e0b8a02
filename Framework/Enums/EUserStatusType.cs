// Database numbers as 006 EUserStatusType (Membership.UserStatus.UserStatusTypeId).
namespace Framework.Enums;

/// <summary>
/// Why a user's account was locked.
/// </summary>
public enum EUserStatusType
{
    ForLockNotAcitvity = 1,
    ForLockNotIncorrectPassword = 2,
    ToManySendOtpCode = 5,
}
