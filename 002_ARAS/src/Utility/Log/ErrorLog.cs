/*
 * Appends timestamped error lines to one text file, with all writers serialised on a shared lock.
 */
using System;
using System.IO;

namespace ARAS.Utility.Log
{
    /// <summary>
    /// Appends to Log/ErrorLog.txt under the program's folder.
    /// </summary>
    public static class ErrorLog
    {
        /// <summary>
        /// One static lock for every caller, so concurrent appends from different threads don't
        /// collide on the file.
        /// </summary>
        private static readonly object FileLock = new object();

        public static void WriteToFile(Exception exception)
        {
            WriteToFile(exception.ToString());
        }

        public static void WriteToFile(string message)
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            lock (FileLock)
            {
                // Called on each write, so a deleted folder is recreated; it does nothing if the
                // folder exists.
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "ErrorLog.txt"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}{Environment.NewLine}");
            }
        }
    }
}
