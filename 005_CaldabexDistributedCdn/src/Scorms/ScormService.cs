/*
 * WCF service that extracts a zip file from a folder under the application's physical path into a
 * subfolder named after the file, then deletes the zip.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Web.Hosting;
using ICSharpCode.SharpZipLib.Zip;
using Caldabex.LMS.Framework.Exceptions;

namespace Caldabex.Distributed.Cdn.Scorms
{
    [ServiceBehavior(Name = "ServerSvc", InstanceContextMode = InstanceContextMode.Single)]

    public class ScormService : IScormService
    {
        public void UnzipFile(string path, string file)
        {
            
            // ".." is stripped from the folder argument, and doubled backslashes are collapsed
            // before the containment check.
            string temppath = HostingEnvironment.ApplicationPhysicalPath + @"\" + path.Replace("..", "") + @"\";
            FastZip fz = new FastZip();
            temppath = temppath.Replace("\\\\", "\\");
            file = file.Replace("\\\\", "\\");
            if (!Path.GetFullPath(temppath + file).StartsWith(Path.GetFullPath(temppath), StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The file must be inside the target folder.", "file");
            }
            try
            {
                // The folder name stops at the first dot: course.v2.zip extracts into course.
                var updatedPath = temppath + file.Split('.')[0];
                Directory.CreateDirectory(updatedPath);
                fz.ExtractZip(temppath + file, updatedPath, null);
                // The zip is deleted only after extraction finishes. Only BaseException is
                // swallowed, so other failures reach the WCF caller.
                File.Delete(temppath + file);
            }
            catch (BaseException)
            {
            }
        }


    }
}
