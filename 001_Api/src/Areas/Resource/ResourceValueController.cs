/*
 * Returns the resource values for one language, reading them from a cache before asking the
 * service. The cache key is built from the branch id and the language id, so each branch and
 * language pair is cached separately.
 */
using System.Linq;
using Framework.Cache;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;
using Service.Resources.ResourceValue;
using Service.Resources.ResourceValue.Request;

namespace Api.Areas.Resource
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class ResourceValueController : BaseApi
    {
        private readonly IResourceValueService _resourceValueService;
        public ResourceValueController(IResourceValueService resourceValueService)
        {
            _resourceValueService = resourceValueService;
        }
        
        [HttpGet("GetResourceValueLanguage/{languageId}")]
        [Anonymous]
        public IActionResult GetResourceValueLanguage(int languageId)
        {
            // For branch 3 and language 1 the key is
            // Api-BranchId:3-GetResourceValueLanguage:Language:1.
            string cacheKey = $"Api-BranchId:{BaseRequest.BranchId}" +
                              $"-GetResourceValueLanguage:Language:{languageId}";

            var response = CacheManager.Read(cacheKey);
            if (response is null)
            {
                var result = _resourceValueService.GetResourceValueLanguage(
                    new GetResourceValueLanguageRequest(BaseRequest, (ELanguage)languageId));
                response = result;

                // Only a non-empty result is cached, for a day; an empty one is returned but
                // fetched from the service again on the next call.
                if (result.Items.Any())
                {
                    CacheManager.Write(cacheKey, response, ECacheTime.Day);
                }
            }

            return BaseResult(response);
        }
    }
}
