/*
 * Static access to the signed-in user, plus a remote credential check. Under Security.HighSecurity
 * the user comes from the "AftaLogin" session entry; otherwise it comes from HttpContext.User.
 * Either way, the result is null when the stored object is not a CaldabexPrincipal.
 * CheckUserCaldabexLms calls the AuthenticationUser operation of the SOAP service at the given
 * address.
 */
using System;
using System.ServiceModel;
using System.Web;
using Caldabex.LMS.Framework.Caching;
using Caldabex.LMS.Framework.Helper;
using Caldabex.LMS.Framework.IocBootstrap;
using Caldabex.LMS.Framework.CaldabexLmsService;
// ReSharper disable once CheckNamespace

namespace Caldabex.LMS.Framework.Membership
{
    public class User
    {
        /// <summary>
        /// Each read calls GetCurrentUser again, and nothing is cached between reads.
        /// </summary>
        public static CaldabexPrincipal CurrentUser { get { return GetCurrentUser(); } }

        public static CaldabexPrincipal GetCurrentUser()
        {
            if (Security.HighSecurity)
            {
                if (HttpContext.Current.Session["AftaLogin"] != null)
                {
                    var user = HttpContext.Current.Session["AftaLogin"] as CaldabexPrincipal;
                    return user;
                }
            }
            else
            {
                if (HttpContext.Current != null)
                {
                    return HttpContext.Current.User as CaldabexPrincipal;
                }

                return null;

            }

            return null;
        }

        public static bool CheckUserCaldabexLms(string CaldabexLMSAddress, string UserName, string PassWord)
        {
            var response = false;

            try
            {
                // The service path "/CaldabexWebService.asmx?" is appended directly to the
                // address, so the address should not end with a slash.
                var endPoint = new EndpointAddress(CaldabexLMSAddress + "/CaldabexWebService.asmx?");

                var lmsClient = new CaldabexWebServiceSoapClient
                {
                    Endpoint = { Address = endPoint },
                };
                var binding = (BasicHttpBinding)lmsClient.Endpoint.Binding;
                if (CaldabexLMSAddress.ToLower().Contains("https://")) binding.Security.Mode = BasicHttpSecurityMode.Transport;
                else binding.Security.Mode = BasicHttpSecurityMode.None;
                response = lmsClient.AuthenticationUser(UserName, PassWord);
            }
            catch (Exception)
            {
                // Any exception raised while building the client or calling the service is
                // replaced by one with the message "DontConnectToCaldabexLms". Callers therefore
                // see a thrown error rather than a false result.
                Exception exceptionNotFound = new Exception("DontConnectToCaldabexLms");
                response = false;
                throw exceptionNotFound;
            }

            return response;
        }
    }
}
