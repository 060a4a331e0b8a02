/*
 * Hooks BeginRequest for every request the application handles. When the User-Agent contains
 * "acunetix" in any letter case, it transfers handling to RickRoll.htm instead of the requested
 * resource.
 */
using System;
using System.Web;

namespace Caldabex.LMS.Framework.HttpModule
{
    public class UserAgentBlockModule : IHttpModule
    {
        #region IHttpModule Members
         
          public void Init(HttpApplication context) {
              context.BeginRequest += new EventHandler(context_BeginRequest);
          }

          void context_BeginRequest(object sender, EventArgs e)
          {
              var app = sender as HttpApplication;
              if (app != null)
              {
                  var request = app.Request;
                  if (request != null && request.UserAgent != null)
                  {
                      // OrdinalIgnoreCase IndexOf matches the text anywhere in the header.
                      // Requests without a User-Agent pass through untouched.
                      if ( request.UserAgent.IndexOf("acunetix", StringComparison.OrdinalIgnoreCase) >= 0 )
                      {
                          HttpContext.Current.Server.Transfer("RickRoll.htm"); 
                      }
                  }
              }
          }

          /// <summary>
          /// There is nothing to release. The handler is attached in Init for each application
          /// instance.
          /// </summary>
          public void Dispose() { }


        #endregion
    }
}
