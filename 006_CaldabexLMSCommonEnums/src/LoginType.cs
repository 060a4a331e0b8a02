/*
 * Login methods coded 1 to 4, the last being one-time password.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum LoginType : int
    {
        DirectWelrinix = 1,
        ActiveDirectory = 2,
        Veldania = 3,
        Otp = 4,
    }
}
