/*
 * Helpers for storing uploaded files. GenerateSpecificFileName builds a GUID-prefixed,
 * lowercase-extension file name. CreateUploadSpecialFolders creates a
 * Branch-{branchId}/{year}/{extension} folder chain under an upload root and returns the deepest
 * path. WriteFile and WriteFileAsync copy a stream from its start into a new file at a given path,
 * sharing the 4096-byte buffer size.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Caldabex.LMS.Common.Helpers;

namespace Caldabex.LMS.Framework.Utility
{
    public static class FileHelper
    {
        private const int BufferSize = 4096;

        public static string GenerateSpecificFileName(string originalFileName)
        {
            if (string.IsNullOrEmpty(originalFileName))
            {
                throw new ArgumentNullException("originalFileName");
            }
            // Both name and extension must be non-empty, so inputs such as "notes" or ".env" are
            // rejected with an exception.
            var fileName = Path.GetFileNameWithoutExtension(originalFileName);
            if (string.IsNullOrEmpty(fileName))
            {
                throw new Exception("File name is null");
            }
            var extension = Path.GetExtension(originalFileName);
            if (string.IsNullOrEmpty(extension))
            {
                throw new Exception("File extension is null");
            }
            // GetExtension keeps the leading dot, which is stripped before lowercasing, so
            // "Report.PDF" becomes "{guid}-Report.pdf".
            if (extension.Contains("."))
            {
                extension = extension.Replace(".","");
            }
            extension = extension.ToLower();
            
            // A new random GUID per call keeps two uploads with the same original name from
            // colliding.
            return $"{Guid.NewGuid()}-{fileName}.{extension}";
        }
        
        public static string CreateUploadSpecialFolders(string uploadFolderPath, string branchId, string extension)
        {
            if (string.IsNullOrEmpty(uploadFolderPath))
            {
                throw new ArgumentNullException("uploadFolderPath");
            }
            //Create Upload Folder
            if (!Directory.Exists(uploadFolderPath))
            {
                Directory.CreateDirectory(uploadFolderPath);
            }
            //Create Branch Folder
            uploadFolderPath = Path.Combine(uploadFolderPath, $@"Branch-"+branchId);
            if (!Directory.Exists(uploadFolderPath))
            {
                Directory.CreateDirectory(uploadFolderPath);
            }
            //Create Year Folder
            uploadFolderPath = Path.Combine(uploadFolderPath, $@"{System.DateTime.Now.Year}");
            if (!Directory.Exists(uploadFolderPath))
            {
                Directory.CreateDirectory(uploadFolderPath);
            }
            uploadFolderPath = Path.Combine(uploadFolderPath, extension);
            if (!Directory.Exists(uploadFolderPath))
            {
                Directory.CreateDirectory(uploadFolderPath);
            }

            return uploadFolderPath;
        }

        public static void WriteFile(Stream stream, string path)
        {
            // CreateNew throws if the file already exists rather than overwriting it.
            using (var fileStream = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None, BufferSize, FileOptions.Asynchronous))
            {
                var bytes = new byte[BufferSize];
                // Rewinding copies the whole stream even if it was already read, so the stream
                // must support seeking.
                stream.Seek(0L, SeekOrigin.Begin);
                int read;
                // Copies in BufferSize chunks until Read returns 0 at end of stream.
                while ((read = stream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    fileStream.Write(bytes, 0, read);
                }
                fileStream.Flush();
                fileStream.Close();
            }
        }
        
        public static async Task WriteFileAsync(Stream stream, string path)
        {
            using (var fileStream = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None, BufferSize, FileOptions.Asynchronous))
            {
                var bytes = new byte[BufferSize];
                stream.Seek(0L, SeekOrigin.Begin);
                int read;
                // Same copy loop as WriteFile, awaiting each read and write instead of blocking.
                while ((read = await stream.ReadAsync(bytes, 0, bytes.Length)) != 0)
                {
                    await fileStream.WriteAsync(bytes, 0, read);
                }
                await fileStream.FlushAsync();
                fileStream.Close();
            }
        }
    }
}
