/*
 * Builds and runs the ASP.NET Core web host. It registers controllers, caching, compression, a
 * permissive CORS policy, the mapping services and a payment gateway client, and lifts request and
 * form size limits. Swagger documents are added only when settings allow them. The pipeline then
 * archives any earlier log file, serves static assets, applies CORS and maps controller routes
 * before blocking in Run.
 */
using Api.Middlewares;
using Api.Swagger;
using Framework;
using Framework.Log;
using Framework.Setting;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Cors.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.OpenApi.Models;
using MellatService;
using PersianDateTime;
using Service;
using Swashbuckle.AspNetCore.SwaggerUI;
using System;
using System.IO;
using Api.Utility;

internal class Program
    {
        private static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);

            builder.Services.AddControllers();
            builder.Services.AddEndpointsApiExplorer();
            builder.Services.AddResponseCaching();
            builder.Services.AddResponseCompression();
            builder.Services.AddMemoryCache();
            // Every origin is accepted because the predicate always returns true, which lets
            // credentials be allowed together with any origin. The policy name must match the one
            // passed to UseCors further down.
            builder.Services.AddCors(options => options.AddPolicy("CORS", corsPolicyBuilder => corsPolicyBuilder.SetIsOriginAllowed(_ => true)
                .AllowAnyHeader().AllowAnyHeader().AllowAnyMethod().AllowCredentials()));
            builder.Services.AddTransient<IHttpContextAccessor, HttpContextAccessor>();
            builder.Services.AddFrameworkMapper();
            builder.Services.AddTransient<IPaymentGateway, PaymentGatewayClient>();//MellatService
            builder.Services.AddServiceMapper();
            builder.Services.AddUtilityMapper();
            builder.Services.AddMvc();
            // Form parsing limits are raised to their type maximums so large multipart uploads are
            // not rejected. The IIS and Kestrel body limits are raised too, because either server
            // would otherwise reject large bodies against its own default.
            builder.Services.Configure<FormOptions>(x =>
            {
                x.ValueLengthLimit = int.MaxValue;
                x.MultipartBodyLengthLimit = long.MaxValue;
                x.MultipartHeadersLengthLimit = int.MaxValue;
            });
            builder.Services.Configure<IISServerOptions>(options => { options.MaxRequestBodySize = long.MaxValue; });
            builder.Services.Configure<Microsoft.AspNetCore.Server.Kestrel.Core.KestrelServerOptions>(options =>
            {
                options.Limits.MaxRequestBodySize = long.MaxValue;
            });
            // Generator registration and the Swagger middleware below check the same setting, so
            // the two stay in step.
            if (!SandBoxManager.GetSettingInfo.DisableViewSwagger)
            {
                builder.Services.AddSwaggerGen(c =>
                {
                    c.SwaggerDoc("WelrinixApi", new OpenApiInfo { Title = "WelrinixApi", Version = "v" + Assistant.GetAssemblyFileVersion, Description = "Created By Caldabex" });
                    c.SwaggerDoc("WelrinixApiForZendavex", new OpenApiInfo { Title = "WelrinixApiForZendavex", Version = "v" + Assistant.GetAssemblyFileVersion, Description = "Created By Caldabex" });
                    if (SandBoxManager.GetSettingInfo.ViewSwaggerUiApi)
                        c.SwaggerDoc("UI", new OpenApiInfo { Title = "UI", Version = "v" + Assistant.GetAssemblyFileVersion, Description = "Created By Caldabex" });
                    // XML documentation files in every subfolder of the base directory are loaded,
                    // so comments from referenced assemblies also appear in the documents.
                    foreach (string xmlFile in Directory.GetFiles(AppContext.BaseDirectory, "*.XML", SearchOption.AllDirectories))
                        c.IncludeXmlComments(xmlFile);
                    c.DocumentFilter<SwaggerFilter>();
                    // Full type names used as schema ids keep same-named types from different
                    // namespaces from clashing.
                    c.CustomSchemaIds(x => x.FullName);
                });
            }

            var app = builder.Build();

            if (!SandBoxManager.GetSettingInfo.DisableViewSwagger)
            {
                app.UseSwagger();
                app.UseSwaggerUI(c =>
                {
                    c.RoutePrefix = "swagger";
                    // Each endpoint path embeds the document name given to SwaggerDoc, so a
                    // renamed document needs its path changed here as well.
                    c.SwaggerEndpoint("/swagger/WelrinixApi/swagger.json", "Welrinix Api V" + Assistant.GetAssemblyFileVersion);
                    c.SwaggerEndpoint("/swagger/WelrinixApiForZendavex/swagger.json", "Welrinix Api For Zendavex V" + Assistant.GetAssemblyFileVersion);
                    if (SandBoxManager.GetSettingInfo.ViewSwaggerUiApi)
                        c.SwaggerEndpoint("/swagger/UI/swagger.json", "UI Api V" + Assistant.GetAssemblyFileVersion);
                    c.InjectStylesheet("/Assets/css/custom-swagger-ui.css", "screen");
                    // An empty array of submit methods turns off request execution, so the UI only
                    // displays the documentation.
                    c.SupportedSubmitMethods(new SubmitMethod[0]);
                });
            }

            app.UseRouting();
            app.UseCookiePolicy();
            app.UseResponseCaching();
            app.UseResponseCompression();
            if (app.Environment.IsProduction())
                app.UseMiddleware<ExceptionMiddleware>();
            // An existing log file is renamed with a Persian-calendar timestamp, so each start
            // begins with a fresh log. If the move fails, the error is logged and startup
            // continues.
            try
            {
                if (File.Exists(Logger.LogFile))
                    File.Move(Logger.LogFile, Path.Combine(Path.GetDirectoryName(Logger.LogFile), "WelrinixAPI_LOG_" + PersianDateTime.PersianDateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".txt"));
            }
            catch (Exception ex)
            {
                Logger.WriteToFile(ex);
            }
            // Files under the content root's Assets folder are served at /Assets, which is where
            // the injected Swagger stylesheet is loaded from.
            app.UseStaticFiles(new StaticFileOptions()
            {
                FileProvider = new PhysicalFileProvider(Path.Combine(builder.Environment.ContentRootPath, "Assets")),
                RequestPath = new PathString("/Assets")
            });
            // CORS sits between routing and endpoint mapping so the policy applies to controller
            // requests.
            app.UseCors("CORS");
            app.UseEndpoints(endpoints => endpoints.MapControllers());
            app.Run();
        }
    }
