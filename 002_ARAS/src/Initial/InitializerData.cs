/*
 * Runs SQL script files from the application folder against the server named in a connection
 * string. ExuteAllQuery runs the script named CreateDataBase. ExecutQuery reads the script, puts
 * the real database name into it, splits it into batches and runs them one by one over a single
 * connection. Every error is written through ErrorLog and swallowed, so a failed setup never stops
 * the caller.
 */
using ARAS.Middleware;
using ARAS.Utility.Log;
using ARAS.Utility.SandBoxManager;
using Microsoft.Extensions.Configuration;
using System;
using System.Data.SqlClient;
using System.IO;

namespace ARAS.Initial
{
    public static class InitializerData
    {

        public static void ExecutQuery(string ConnectionString, string QueryName)
        {
            try
            {
                // Parses the incoming string only to take its parts; the original InitialCatalog
                // is kept for the placeholder replacement below.
                var sb = new SqlConnectionStringBuilder(ConnectionString);
                string initialCatalog = sb.InitialCatalog;
   
                // The catalog is left empty so the connection opens on the server's default
                // database, letting the script work on a database that may not exist yet. Only
                // DataSource, UserID and Password carry over; any other setting in the source
                // string is dropped.
                ConnectionString = string.Format(
                    "Data Source={0};Initial Catalog={1};User ID={2};Password={3};MultipleActiveResultSets=true",
                    sb.DataSource,
                    "",
                    sb.UserID,
                    sb.Password);
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // For example, QueryName CreateDataBase resolves to
                // BaseDirectory/Initial/SqlQuery/CreateDataBase.sql.
                string fileName = Path.Combine(baseDirectory, "Initial", "SqlQuery", QueryName + ".sql");

                // خواندن محتوای فایل
                using (StreamReader file = new StreamReader(fileName))
                {
                    using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                    {
                        string queryString = file.ReadToEnd();
                        // Every #DataBaseName in the script becomes the catalog from the original
                        // connection string.
                        queryString = queryString.Replace("#DataBaseName", initialCatalog);
                        sqlcon.Open();
                        // تقسیم اسکریپت به دستورات کوچکتر با استفاده از "GO" as a delimiter
                        var queries = queryString.Split(new[] {"GO" }, StringSplitOptions.RemoveEmptyEntries);

                        // Each piece between GO markers runs as its own command, with empty pieces
                        // dropped. A failing batch is logged with QueryName and the loop goes on
                        // with the next one.
                        foreach (var query in queries)
                        {
                            try
                            {
                                using (SqlCommand sqlCmd = new SqlCommand(query, sqlcon))
                                {
                                    // CommandTimeout is in seconds, so a single batch may run for
                                    // over eight hours before timing out.
                                    sqlCmd.CommandTimeout = 30000;
                                    sqlCmd.ExecuteNonQuery();
                                   
                                }
                               
                            }
                            catch (Exception ex)
                            {
                                ErrorLog.WriteToFile("QueryName : " + QueryName + " -" + ex.ToString());
                            }
                        }
                        sqlcon.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                // Reached for a missing file, a bad connection string or a failed Open; nothing is
                // rethrown.
                ErrorLog.WriteToFile("QueryName : " + QueryName + " -" + ex.ToString());
            }
        }

      

        public static void ExuteAllQuery()
        {
            ExecutQuery(SandBoxManager.GetDataBaseConnection, "CreateDataBase");
        }

    }
}
