using System;
using System.IO;

namespace Caldabex.LMS.Framework.Utility
{
    /// <summary>
    /// Appends a time-stamped line to folder/file.txt (folder relative to the application's base
    /// directory), creating both when missing.
    /// </summary>
    public class WriteToFileHelper
    {
        private readonly string _message;
        private readonly string _folder;
        private readonly string _file;

        public WriteToFileHelper(string message, string folder, string file)
        {
            _message = message;
            _folder = folder;
            _file = file;
        }

        public void LogToFile()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _folder);
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, _file + ".txt"), DateTime.Now.ToString("s") + " " + _message + Environment.NewLine);
        }
    }
}
