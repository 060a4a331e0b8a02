/*
 * Provides cache maintenance endpoints and the site root page. The clear and read actions check
 * for a current user or an ApiToken match, ignoring case, and then remove one key, clear all keys,
 * or return a cached value as JSON. Layout fills ViewBag from cached definitions before rendering.
 */
using Framework.Traits;
using SelvarenClinic.Configurations;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using System;
using System.IO;
using Api.Areas.Api.Model;

namespace Api.Areas.Cache
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class CacheController : BaseApi
    {
        [HttpPost("ClearCacheByKey"), Anonymous]
        public IActionResult ClearCacheByKey(string cacheKey, string token)
        {
            var apiToken = GetCacheDefinition(DefinitionConstant.ApiToken);

            // A signed-in user skips the token check. An anonymous caller must supply the matching
            // token.
            if (BaseRequest.CurrentUser == null && !apiToken.Equals(token, StringComparison.OrdinalIgnoreCase))
                return AccessDenyResult();

            CacheManager.Remove(cacheKey);

            return BaseResult(GenerateMessageResponse());
        }
        [HttpPost("ClearCache"), Anonymous]
        public IActionResult ClearCache(string token)
        {
            var apiToken = GetCacheDefinition(DefinitionConstant.ApiToken);

            if (BaseRequest.CurrentUser == null && !apiToken.Equals(token, StringComparison.OrdinalIgnoreCase))
                return AccessDenyResult();

            CacheManager.Clear(); 
            // Besides emptying the server cache, these headers tell the browser to revalidate and
            // to drop its own cached site data.
            HttpContext.Response.Headers.Append("Cache-Control", "max-age=0, must-revalidate"); 
            HttpContext.Response.Headers.Append("Clear-Site-Data", "\"cache\"");

            return BaseResult(GenerateMessageResponse());
        }

        [HttpPost("CreateError"), Anonymous]
        public IActionResult CreateError()
        {
            try
            {
                // Parsing that non-numeric text throws FormatException, which is then replaced by
                // a plainer exception to exercise error handling.
                var i = int.Parse("ApiToken");
                return BaseResult(GenerateMessageResponse());
            }
            catch (Exception)
            {
                throw new Exception("this error is raised to test the Error settings");
            }
        }

        [HttpGet("ReadCacheByKey"), Anonymous]
        public IActionResult ReadCacheByKey(string cacheKey)
        {
            var apiToken = GetCacheDefinition(DefinitionConstant.ApiToken);
            // Here the token comes straight from the query string, and a missing ApiToken
            // definition also leads to denial.
            string token = HttpContext.Request.Query["token"];

            if (BaseRequest.CurrentUser == null && (apiToken == null || !apiToken.Equals(token, StringComparison.OrdinalIgnoreCase)))
                return AccessDenyResult();

            return Json(CacheManager.Read(cacheKey));
        }

        [HttpGet("/"), Anonymous]
        public ViewResult Layout()
        {
            ViewBag.description = "";
            ViewBag.title = GetCacheDefinition(DefinitionConstant.WebsiteTitle) ?? "";
            ViewBag.url = GetCacheDefinition(DefinitionConstant.WebsiteUrl) ?? "";
            // The logo's extension without its dot becomes a folder. For example, logo.png with
            // branch 3 gives {RelativeStaticUrl}/Branch-3/png/logo.png.
            ViewBag.image = $"{GetCacheDefinition(DefinitionConstant.RelativeStaticUrl)}/Branch-{BaseRequest.BranchId}/{Path.GetExtension(GetCacheDefinition(DefinitionConstant.WebsiteLogo) ?? ".jpg").Replace(".", "")}/{GetCacheDefinition(DefinitionConstant.WebsiteLogo)}";
            return View("/Views/Layout.cshtml");
        }
    }
}
