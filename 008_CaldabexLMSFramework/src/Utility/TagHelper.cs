/*
 * Renders a stylesheet link or a script tag for a site-relative static file. The executing
 * assembly's version is appended as a query string, so each build produces new URLs. Scripts can
 * also get a defer flag, a Subresource Integrity hash computed from the file on disk, and an
 * onload hook that renders math. Failures come back as a tag rather than an exception.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.UI;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Common.Helper;
using Caldabex.LMS.Common.ViewModels;
using Caldabex.LMS.Framework.Helper;

namespace Caldabex.LMS.Framework.Utility
{
    public static class TagHelper
    {
        public static MvcHtmlString GenerateFileModel(string Path , bool RenderMathInElement = false , bool Defer = false)
        {
            string html = "";

            try
            {
                

                if (string.IsNullOrEmpty(Path))
                {
                    // An empty path yields null, which Razor renders as nothing.
                    return null;
                }

                // Makes the path root-relative, so "js/app.js" becomes "/js/app.js", both for the
                // URL and for MapPath.
                if (Path.StartsWith("/") == false)
                {
                    Path = "/" + Path;
                }

                // The server path is mapped after the leading slash is added, before the path
                // is lowercased.
                var serverPath = HostingEnvironment.MapPath("~" + Path);

                Path = Path.ToLower(); //release files ext must be lowercase !

                // Stylesheets return early, so they never get defer, integrity or the onload hook.
                if (Path.EndsWith(".css"))
                {
                    return MvcHtmlString.Create("<link rel=\"stylesheet\" href=\"" + Path + "?" +  Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\" />");
                }
                
                
                html = "<script";

                if (Defer == true)
                {
                    html += " defer";
                }

                html += " src=\"" + Path + "?" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "\"";


                //integrity check -----------
                if (AppSetting.CheckIntegrity == true)
                {
                    // The integrity value follows the Subresource Integrity format "sha384-" plus
                    // the base64 digest. If the served file differs from the one on disk, the
                    // browser refuses to run the script.
                    using (SHA384CryptoServiceProvider sha384 = new SHA384CryptoServiceProvider())
                    {
                    
                        // The hash is taken over the raw file bytes, exactly as they are served.
                        byte[] buffer = File.ReadAllBytes(serverPath);
                        byte[] sha384string = sha384.ComputeHash(buffer);
                        html += " integrity=\"sha384-" + Convert.ToBase64String(sha384string) + "\"  crossorigin=\"anonymous\"";
                    }
                } 




                if (RenderMathInElement == true) //Render latex expressions in th element
                {
                    // The onload handler calls a global renderMathInElement once this script has
                    // run. That function must exist by then, or the call fails in the browser.
                    html += " onload=\"renderMathInElement(document.body);\"";                    
                }

                html += "></script>";

            }
            catch (Exception ex)
            {
                // Any failure, such as a file missing from disk while integrity checking is on, is
                // returned as an inline script that alerts the exception message.
                return MvcHtmlString.Create("<script> alert(\"" + ex.Message + "\")</script>");
            }

            return MvcHtmlString.Create(html);
        }

    }
}
