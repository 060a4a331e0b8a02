using System.Configuration;

namespace Caldabex.LMS.Framework.Utility
{
    /// <summary>
    /// Reads the host application's configuration (Web.config or the program's .exe.config).
    /// </summary>
    public static class AppSettingHelper
    {
        /// <summary>
        /// Null for a missing setting.
        /// </summary>
        public static string GetSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Null for a missing connection string.
        /// </summary>
        public static string GetConnectionString(string name)
        {
            return ConfigurationManager.ConnectionStrings[name]?.ConnectionString;
        }
    }
}
