/*
 * Forwards HighSecurity to Helper.Security, so both namespaces read one setting.
 */
namespace Caldabex.LMS.Framework.Membership
{
    /// <summary>
    /// See Helper.Security.
    /// </summary>
    public static class Security
    {
        public static bool HighSecurity => Helper.Security.HighSecurity;
    }
}
