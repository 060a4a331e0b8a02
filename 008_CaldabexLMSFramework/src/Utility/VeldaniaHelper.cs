/*
 * Talks to a remote web service rooted at WebServiceUrl. Authentication logs in through the SOAP
 * AuthenticationServiceClient and returns the response's Set-Cookie header as a login token.
 * GetUserInfo sends that token as a Cookie header to a JSON person endpoint. WebServiceUrl is
 * static and set only by the constructor, so an instance must be created before either method is
 * called, and the most recently constructed URL applies to every caller. Both methods return null
 * on any failure.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Runtime.Caching;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Web;
using Caldabex.LMS.Framework.VeldaniaAuthenticationService;
using Caldabex.LMS.Framework.VeldaniaPersonService;

namespace Caldabex.LMS.Framework.Utility
{
    public class VeldaniaHelper
    {
        public static string WebServiceUrl;


        public VeldaniaHelper(string webServiceUrl)
        {
            WebServiceUrl = webServiceUrl;
        }

        public static UserInfo GetUserInfo(string LoginToken, string UserGuidId)
        {
            var personInfo = new VeldaniaPersonService.UserInfo();

            try
            {
                WebClient client = new WebClient();
                client.Headers.Add(HttpRequestHeader.Cookie, LoginToken);
                client.Encoding = System.Text.Encoding.UTF8;
                // The user id is put into the userId query value as given.
                Uri uri = new Uri(string.Format(WebServiceUrl + "/services/PersonService.svc/web/GetUserByGUId?userId={0}", UserGuidId));
                // Network, HTTP and JSON errors all fall into the catch, so callers see only null
                // and cannot tell the failures apart.
                personInfo = JsonConvert.DeserializeObject<VeldaniaPersonService.UserInfo>(client.DownloadString(uri));
            }
            catch (Exception)
            {
                personInfo = null;
            }
            return personInfo;
        }

        public static string Authentication(AuthenticationStatus Status, string UserName, string PassWord)
        {
            var LoginToken = "";

            try
            {
                var client = new AuthenticationServiceClient();

                client.Endpoint.Address =
                    new EndpointAddress(WebServiceUrl + "/services/AuthenticationService.svc");

                // The binding is cast to BasicHttpBinding, and transport security is switched on
                // only for an https address. This keeps the binding matched to whatever scheme
                // WebServiceUrl uses.
                if (client.Endpoint.Binding != null)
                {
                    ((BasicHttpBinding)client.Endpoint.Binding).Security.Mode =
                        (client.Endpoint.Address.Uri.Scheme == "https")
                            ? BasicHttpSecurityMode.Transport
                            : BasicHttpSecurityMode.None;
                }


                // The scope makes OperationContext.Current refer to this call's channel, which is
                // what lets the HTTP response headers be read after Login.
                using (new OperationContextScope((IContextChannel)client.InnerChannel))
                {
                    if (client.Login(UserName, PassWord, 0) == true)
                    {
                        HttpResponseMessageProperty httpResponseMessageProperty =
                           (HttpResponseMessageProperty)OperationContext.Current.IncomingMessageProperties[HttpResponseMessageProperty.Name];

                        // The raw Set-Cookie header text becomes the token that GetUserInfo later
                        // sends back as its Cookie header.
                        LoginToken = httpResponseMessageProperty.Headers.Get("Set-Cookie");
                    }
                    else
                    {
                        // A rejected login and any exception both return null.
                        LoginToken = null;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return LoginToken;
        }

    }
}
