/*
 * Catches exceptions thrown further down the pipeline and turns them into a localized JSON
 * message. It rebuilds the request's BaseRequest from cookies, logs the error through Rabbit, and
 * lets the exception type pick a status code. The message is written with HTTP 200, while canceled
 * tasks end with no logging and no body.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Data.SqlClient;
using Api.Utility.CurrentUserManager;
using Api.Utility.Resource;
using FluentFTP;
using Framework.Base;
using Framework.Enums;
using Framework.Log;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Middlewares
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
            catch (Exception e)
            {
                // The is check also matches subclasses of TaskCanceledException, and such requests
                // end here without a log entry or a response body.
                if (e is TaskCanceledException)
                {
                    return;
                }
                
                await HandleExceptionAsync(httpContext, e);
            }
        }

        private Task HandleExceptionAsync(HttpContext context, Exception e)
        {
            // The controller's BaseRequest is not reachable from here, so it is built again so
            // that the message uses the caller's branch and language.
            var baseRequest = context.RequestServices.GetService<ICurrentUserManager>().SetBaseRequest(context);
            Rabbit.CreateErrorLog(baseRequest, e, context);
            context.Response.ContentType = "application/json";
            // Arms are tried in order, so the 2601 arm must stay above the general SqlException
            // arm. For example, a SqlException with Number 2601 gives DuplicatedRecord, and any
            // other SqlException gives SystemException.
            var eBaseMessageStatusCode = e switch
            {
                TimeoutException _ => EBaseMessageStatusCode.TimeOut,
                SocketException _ => EBaseMessageStatusCode.ConnectionLost,
                FtpException _ => EBaseMessageStatusCode.FtpException,
                SqlException { Number: 2601 } => EBaseMessageStatusCode.DuplicatedRecord,
                SqlException _ => EBaseMessageStatusCode.SystemException,
                _ => EBaseMessageStatusCode.UnknownException
            };
            var messageResponse = context.RequestServices.GetService<IResource>().GenerateMessageResponse(baseRequest, eBaseMessageStatusCode);
            // The error is reported in the body rather than the status code, the same way
            // AccessDenyResult reports it.
            context.Response.StatusCode = 200;
            return context.Response.WriteAsync(System.Text.Json.JsonSerializer.Serialize(messageResponse, new System.Text.Json.JsonSerializerOptions()
            {
                PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase
            }));
        }
    }
}
