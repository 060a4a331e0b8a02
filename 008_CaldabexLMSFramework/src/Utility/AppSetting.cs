namespace Caldabex.LMS.Framework.Utility
{
    public static class AppSetting
    {
        /// <summary>
        /// The Integrity setting: whether script tags carry a subresource-integrity hash.
        /// </summary>
        public static bool CheckIntegrity => Flag(ConstantHelper.Integrity);

        /// <summary>
        /// A boolean setting; missing or not a boolean means false.
        /// </summary>
        internal static bool Flag(string key)
        {
            bool value;
            return bool.TryParse(AppSettingHelper.GetSetting(key), out value) && value;
        }
    }
}
