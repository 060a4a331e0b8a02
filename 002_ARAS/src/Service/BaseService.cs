using ARAS.Utility.SandBoxManager;
using System.Data.SqlClient;

namespace ARAS.Service
{
    public class BaseService
    {
        /// <summary>
        /// A new, unopened connection on each read; the caller disposes it.
        /// </summary>
        protected SqlConnection _DatabaseConnection => new SqlConnection(SandBoxManager.GetDataBaseConnection);
    }
}
