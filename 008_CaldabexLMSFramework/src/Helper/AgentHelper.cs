/*
 * Reads the User-Agent header of the current ASP.NET request. It returns null when there is no
 * current request, and an empty string when the header is absent or reading it throws.
 */
using System;
using System.Web;

namespace Caldabex.LMS.Framework.Helper
{
    public class AgentHelper
    {
        public static string GetRequestAgent()
        {
            if (HttpContext.Current == null)
            {
                return null;
            }
            try
            {
                return HttpContext.Current.Request.Headers["User-Agent"] ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
