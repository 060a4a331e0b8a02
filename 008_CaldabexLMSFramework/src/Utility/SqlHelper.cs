/*
 * Queries database size through SQL Server's sp_spaceused procedure and builds typed
 * SqlParameters. GetDbSize opens its own connection from the given string and disposes it before
 * returning the summed size in megabytes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Caldabex.LMS.Framework.Utility
{
    public static class SqlHelper
    {

        /// <summary>
        /// Adds up every row's database_size after stripping spaces and "MB", so "12.50 MB" becomes
        /// 12.5; parsing uses the invariant culture.
        /// </summary>
        public static double GetDbSize(string ConnectionStringVita)
        {
            double sum = 0;
            using (var connection = new SqlConnection(ConnectionStringVita))
            {
                using (SqlCommand command = new SqlCommand("sp_spaceused", connection))
                {
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    connection.Open();
                    // Only the first result set is read, which is the one that carries
                    // database_size.
                    SqlDataReader DataReader = command.ExecuteReader();
                    if (DataReader.HasRows)
                    {
                        while (DataReader.Read())
                        {
                            var size = DataReader["database_size"].ToString().Replace(" ", "").Replace("MB", "");
                            sum = sum + Convert.ToDouble(size, CultureInfo.InvariantCulture);
                        }

                    }

                }
                
            }
            return sum;
        }
        
        /// <summary>
        /// Null becomes DBNull.Value because ADO.NET treats a parameter whose Value is null as not
        /// supplied, rather than as SQL NULL.
        /// </summary>
        public static SqlParameter CreateSqlParameter(string name, object value, SqlDbType sqlDbType)
          => new SqlParameter(name, sqlDbType) { Value = value ?? DBNull.Value };

          
    }
}
