/*
 * WCF service that totals the sizes in bytes of every file under a folder, subfolders included,
 * relative to the application's physical path.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Web.Hosting;
using Caldabex.LMS.Framework.Exceptions;

namespace Caldabex.Distributed.Cdn.FileSizes
{
    [ServiceBehavior(Name = "FileSizesServiceSvc", InstanceContextMode = InstanceContextMode.Single)]
    public class FileSizesService : IFileSizesService
    {
        public long GetDirectorySize(string Folderpatch)
        {
            try
            {
                var dirInfo = new DirectoryInfo(HostingEnvironment.ApplicationPhysicalPath + @"\" + Folderpatch + @"\");

                // A folder holding files of 10 and 20 bytes, plus a subfolder file of 5 bytes,
                // returns 35; an empty folder returns 0.
                return dirInfo.EnumerateFiles("*.*", SearchOption.AllDirectories).Sum(fi => fi.Length);
            }
            catch (BaseException)
            {
                return -1;
            }
            catch (IOException)
            {
                // A missing folder raises DirectoryNotFoundException, which is an IOException, so
                // it also gives -1.
                return -1;
            }
            catch (UnauthorizedAccessException)
            {
                return -1;
            }
        }
    }
}
