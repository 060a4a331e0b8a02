using Microsoft.Extensions.Configuration;

namespace ARAS.Utility.SandBoxManager
{
    public static class SandBoxManager
    {
        /// <summary>
        /// The program's configuration (appsettings.json, environment variables, command line), set at start.
        /// </summary>
        public static IConfiguration Configuration { get; set; }

        public static string GetDataBaseConnection => Configuration.GetConnectionString("DataBaseConnection");
    }
}
