/*
 * Restricts Web API actions to callers whose address matches an entry in the comma-separated
 * AuthorizedIPAddresses setting. OnActionExecuting reads the request's host address and passes it
 * to IsIpAddressValid, which tries each entry first as an exact string and then as a dotted
 * pattern. A rejected caller gets a 401 response and the action never runs.
 */
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Caldabex.LMS.Framework.Utility
{
    public class AuthorizeApiIPAddressAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            var ip = HttpContext.Current.Request.UserHostAddress.Trim();

            if (!IsIpAddressValid(ip))
            { 
                // Setting Response here short-circuits the pipeline, so the action is skipped.
                actionContext.Response = new HttpResponseMessage(HttpStatusCode.Unauthorized); 
                return;
            }
            base.OnActionExecuting(actionContext);
        }

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            base.OnActionExecuted(actionExecutedContext);
        }

        public static bool IsIpAddressValid(string ipAddress)
        {
            var ipDigits =  ipAddress.Trim().Split('.');

            foreach (string item in System.Convert.ToString(AppSettingHelper.GetSetting("AuthorizedIPAddresses")).Trim().Split(','))
            {
                if (item.Trim() == ipAddress)
                    return true;

                var itemDigits = item.Trim().Split('.');
                bool isMatch = true;
                for (int i = 0; i < itemDigits.Length; i++)
                {
                    // Only the entry's own segments are checked, so "*" matches any segment and a
                    // shorter entry acts as a prefix: "192.168.*" and "192.168" both accept
                    // 192.168.1.5.
                    if (i >= ipDigits.Length || (itemDigits[i]!= "*" && itemDigits[i] != ipDigits[i]))
                    {
                        isMatch = false;
                        break;
                    }
                }
                if (isMatch)
                    return true;
            }

            return false;
        }
    }
}
