/*
 * Serves files stored in Branch-{id}/{type}/{name} folders beneath the site root. Browse takes an
 * encrypted path tied to the caller's IP address, and the two unprotected actions take the path in
 * plain text. All three split the path and pass its parts to MapBranchFile, which returns null for
 * anything that would leave the site root.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using Caldabex.LMS.Framework.Security;

namespace Caldabex.Distributed.Cdn.Controllers
{
    public class FileController : Controller
    {
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
        public ActionResult Browse(string encryptedDate)
        {
            try
            {
                HttpRequest request = System.Web.HttpContext.Current.Request;

                var userIpAddress = request.UserHostAddress;

                var cdnKey = "FILE-KEY-PLACEHOLDER";

                // The key joins the client address with a fixed string, so a token decrypts only
                // when it is requested from the same IP it was made for.
                var _decrypedtedDate = Cryptography.Decrypt(encryptedDate, userIpAddress + cdnKey);

                // Segment 0 is skipped: "x/Branch-7/pdf/a.pdf" gives branch 7, type pdf and file
                // a.pdf. A path with fewer than four segments throws, and the catch handles it.
                var
                    _branchId = _decrypedtedDate.Split('/')[1].Replace("Branch-", "");
                var _fileType = _decrypedtedDate.Split('/')[2];
                var _serverfilePath = _decrypedtedDate.Split('/')[3];

                var physicalPath = MapBranchFile(_branchId, _fileType, _serverfilePath);
                if (physicalPath == null)
                {
                    return RedirectToAction("AccessDenied", "Home");
                }

                var filePath = Path.Combine(physicalPath);

                return File(filePath, _fileType);
            }
            catch (Exception)
            {
                return RedirectToAction("AccessDenied", "Home");
            }
        }

        [OutputCache(Duration = 3600, VaryByParam = "none")]
        public ActionResult UnProtectedBrowse(string url)
        {
            // Here the path starts at the branch segment: "Branch-7/pdf/a.pdf" gives branch 7,
            // type pdf and file a.pdf.
            var branchId = url.Split('/')[0].Replace("Branch-", "");

            var fileType = url.Split('/')[1];
            var serverFilePath = url.Split('/')[2];

            var physicalPath = MapBranchFile(branchId, fileType, serverFilePath);
            if (physicalPath == null)
            {
                return HttpNotFound();
            }
            var filePath = Path.Combine(physicalPath);

            return File(filePath, fileType);
        }

        [OutputCache(Duration = 3600, VaryByParam = "none")]
        public ActionResult UnProtectedScormBrowse(string url)
        {
            var branchId = url.Split('/')[0].Replace("Branch-", "");

            var fileType = url.Split('/')[1];
            var serverFilePath = url.Split('/')[2];

            var physicalPath = MapBranchFile(branchId, fileType, serverFilePath);
            if (physicalPath == null)
            {
                return HttpNotFound();
            }
            var filePath = Path.Combine(physicalPath);

            // Unlike UnProtectedBrowse, this action sends every file as application/octet-stream
            // instead of using the type segment as the content type.
            return File(filePath, "application/octet-stream");
        }

        private string MapBranchFile(string branchId, string fileType, string serverFilePath)
        {
            foreach (var segment in new[] { "Branch-" + branchId, fileType, serverFilePath })
            {
                // Each segment must be non-empty, not made only of dots, and equal to its own file
                // name, so ".." or "a/b" is refused before any mapping.
                if (string.IsNullOrEmpty(segment) || segment.Trim('.').Length == 0 ||
                    Path.GetFileName(segment) != segment)
                {
                    return null;
                }
            }

            var physicalPath = Server.MapPath(
                string.Format(@"~/Branch-" + branchId + "/" + fileType + "/" + serverFilePath));

            var root = Path.GetFullPath(Server.MapPath("~/"));
            // The trailing separator stops a sibling folder such as C:\site2 from passing the
            // prefix check against the root C:\site.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }

            if (!Path.GetFullPath(physicalPath).StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            return physicalPath;
        }
    }
}
