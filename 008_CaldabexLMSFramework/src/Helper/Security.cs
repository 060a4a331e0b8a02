using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Helper
{
    /// <summary>
    /// Declared in this namespace (and in Membership) because there the simple name Security
    /// would otherwise bind to the namespace Caldabex.LMS.Framework.Security.
    /// </summary>
    public static class Security
    {
        /// <summary>
        /// The HighSecurity setting (secure cookies, the session-held user).
        /// </summary>
        public static bool HighSecurity => AppSetting.Flag(ConstantHelper.HighSecurity);
    }
}
