/*
 * Wraps the rest of the request pipeline in a try block. An exception thrown downstream is logged
 * to a file and answered with status 500, with the exception message as the body. A
 * TaskCanceledException instead ends the request silently.
 */
using ARAS.Utility.Log;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ARAS.Middleware
{
    public class ExceptionMiddleware
    {
        private readonly RequestDelegate _next;
      
        public ExceptionMiddleware(RequestDelegate next)
        {
            _next = next;
           
        }

        public async Task InvokeAsync(HttpContext httpContext)
        {
            try
            {
                await _next(httpContext);
            }
            catch (Exception ex)
            {
                // when client is disconnected from the server the request ends here, without an error
                if (ex is TaskCanceledException)
                {
                    return;
                }
                await HandleExceptionAsync(httpContext, ex);
            }
        }

        private Task HandleExceptionAsync(HttpContext context, Exception e)
        {
            // The status is set before the body is written, because writing starts the response
            // and sends its headers.
            context.Response.StatusCode = 500;
            ErrorLog.WriteToFile(e);
            return context.Response.WriteAsync(e.Message);
        }
    }
}
