/*
 * Serves SCORM packages to the client. Three read actions fetch a package record from the scorm
 * service and return the service response unchanged if its status is not Success. Otherwise they
 * parse the package's imsmanifest.xml to add a title and a flat list of organization items with
 * absolute launch addresses. The three differ only in how access is gated and which service method
 * supplies the record. CompleteScorm records completion after resolving the presented lesson from
 * the scorm id.
 */
using System.Linq;
using Framework.Enums;
using Caldabex.LMS.Framework.ScormEngine;
using Framework.ScormEngine;
using Microsoft.AspNetCore.Mvc;
using Service.Scorm.Scorm.Request;
using Service.Scorm.Scorm.Response;

namespace Api.Areas.Scorm
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class ScormController : BaseApi
    {
        private readonly Service.Scorm.Scorm.IScormService _scormService;
        public ScormController(Service.Scorm.Scorm.IScormService scormService)
        {
            _scormService = scormService;
        }

        [HttpGet("GetScorm")]
        public IActionResult GetScorm(int scormId)
        {
            // The presented lesson is looked up from the scorm id on the server rather than taken
            // from the caller.
            int presentedLessonId = _scormService.FindScormPresentedLessonId(scormId);
            //پایدار می باشد چون در پاسخ ارسال نمی شود و در مسدیریت دسترسی پرزنته لسن رو برای ما پیدا می کند و چون آن لسن هم از دیتابیس است و اطمینان خوبی است بنابراین این مورد پایدار می باشد.
            if (presentedLessonId != 0)
            {
                // Reached only when the lookup found a lesson; with 0 the access check is skipped
                // and the request goes straight to GetScorm.
                if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson,
                    EOperation.ViewScormPresentedLesson))
                {
                    return AccessDenyResult();
                }
            }

            var response = _scormService.GetScorm(new GetScormRequest(BaseRequest, scormId));
            // Any non-success status returns before the manifest is read, so a failed lookup never
            // touches the storage path.
            if (response.MessageResponse.StatusCode != EBaseMessageStatusCode.Success)
            {
                return BaseResult(response);
            }

            string cdnUrl = GetCacheDefinition(DefinitionConstant.CdnUrl);

            // Location of the unpacked package, built from the CDN address, the branch and the
            // file name; the manifest is read from its root.
            string storageFilePath =
                ScormHelper.ScormUrlgenerator(cdnUrl, BaseRequest.BranchId, "zip", response.FileName);
            ScormParser scormParser = new ScormParser();
            ScormManifest? scormManifest = scormParser.Parse($"{storageFilePath}/imsmanifest.xml");
            // When the manifest cannot be parsed or lists no organizations, the response goes back
            // without a title or items.
            if (scormManifest != null && scormManifest.Organizations.Any())
            {
                response.ScormFileTitle = scormManifest.Organizations[0]?.Title;

                //12/12/1402 organizations[0] is static because always exist one organizations and array is not null in scorm 12 else must check change this code
                var items = scormManifest.Organizations.Select(a => a.Items).ToList()[0];
                // Resources are turned into a list once, so each item's lookup below scans the
                // same list.
                var resources = scormManifest.Resources.ToList();
                string baseUrl = $"{cdnUrl}/Branch-{BaseRequest.BranchId}/zip/{response.FileName}/";
                // Each item's address is baseUrl plus the HRef of the resource whose Identifier
                // equals the item's IdentifierRef. With branch 5, file pkg and HRef index.html it
                // becomes {cdnUrl}/Branch-5/zip/pkg/index.html. When no resource matches, HRef is
                // null and the address is just baseUrl.
                response.Organizations.AddRange(items.Select(a => new OrganizationItem
                {
                    Title = a.Title,
                    Identifier = a.Identifier,
                    Isvisible = a.IsVisible,
                    IdentifieRref = baseUrl + resources.FirstOrDefault(b => b.Identifier == a.IdentifierRef)?.HRef
                }).ToList());
            }

            return BaseResult(response);
        }

        [HttpPost("CompleteScorm")]
        public IActionResult CompleteScorm(CompleteScormRequest request)
        {
            // Unlike GetScorm, the access check runs even when the lookup returns 0, and only the
            // ScormId from the incoming request is used.
            int presentedLessonId = _scormService.FindScormPresentedLessonId(request.ScormId);
            if (!HasAccess(presentedLessonId, EEntityType.PresentedLesson,
                EOperation.ViewScormPresentedLesson))
            {
                return AccessDenyResult();
            }

            // The request is rebuilt from BaseRequest and the looked-up lesson id, so the service
            // gets a lesson id resolved on the server.
            var response = _scormService.CompleteScorm(new CompleteScormRequest(BaseRequest, request.ScormId, presentedLessonId));
            return BaseResult(response);
        }
        
        [HttpGet("GetScormFromContentRepository")]
        public IActionResult GetScormFromContentRepository(int? presentedLessonId,int? sectionDetailId)
        {
            // A branch with the content repository module disabled is denied before any parameter
            // is examined.
            if (IsModuleDisabled(EModules.ContentRepository, BaseRequest.BranchId))
            {
                return AccessDenyResult();
            }
            
            // Both ids are required; after this check, GetValueOrDefault yields exactly the values
            // the caller supplied.
            if(!sectionDetailId.HasValue || !presentedLessonId.HasValue)
            {  return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.NoData) });}
            
            var response =
                _scormService.GetScormFromContentRepository(new GetScormRequest(BaseRequest,
                    presentedLessonId.GetValueOrDefault(), sectionDetailId.GetValueOrDefault()));

            if (response.MessageResponse.StatusCode != EBaseMessageStatusCode.Success)
            {
                return BaseResult(response);
            }

            string cdnUrl = GetCacheDefinition(DefinitionConstant.CdnUrl);

            string storageFilePath =
                ScormHelper.ScormUrlgenerator(cdnUrl, BaseRequest.BranchId, "zip", response.FileName);
            ScormParser scormParser = new ScormParser();
            // Same manifest handling as GetScorm: the title comes from the first organization and
            // the launch addresses from matching resources.
            ScormManifest? scormManifest = scormParser.Parse($"{storageFilePath}/imsmanifest.xml");
            if (scormManifest != null && scormManifest.Organizations.Any())
            {
                response.ScormFileTitle = scormManifest.Organizations[0]?.Title;

                //12/12/1402 organizations[0] is static because always exist one organizations and array is not null in scorm 12 else must check change this code
                var items = scormManifest.Organizations.Select(a => a.Items).ToList()[0];
                var resources = scormManifest.Resources.ToList();
                string baseUrl = $"{cdnUrl}/Branch-{BaseRequest.BranchId}/zip/{response.FileName}/";
                response.Organizations.AddRange(items.Select(a => new OrganizationItem(){Title =  a.Title, Identifier = a.Identifier, Isvisible = a.IsVisible, IdentifieRref = baseUrl + resources.FirstOrDefault(b => b.Identifier == a.IdentifierRef)?.HRef}).ToList());
            }
            return BaseResult(response);
        }
        [HttpGet("GetFreeScorm")]
        public IActionResult GetFreeScorm(int? presentedLessonId,int? sectionDetailId)
        {
            // No module check or HasAccess call precedes this action; it only requires both ids
            // before asking the service for the free package.
            if(!sectionDetailId.HasValue || !presentedLessonId.HasValue)
            {  return BaseResult(new { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.NoData) });}
            
            var response =
                _scormService.GetFreeScorm(new GetScormRequest(BaseRequest,
                    presentedLessonId.GetValueOrDefault(), sectionDetailId.GetValueOrDefault()));

            if (response.MessageResponse.StatusCode != EBaseMessageStatusCode.Success)
            {
                return BaseResult(response);
            }

            string cdnUrl = GetCacheDefinition(DefinitionConstant.CdnUrl);

            string storageFilePath =
                ScormHelper.ScormUrlgenerator(cdnUrl, BaseRequest.BranchId, "zip", response.FileName);
            ScormParser scormParser = new ScormParser();
            // Parsed and mapped the same way as the other two actions, so a change to the item
            // mapping has to be made in all three.
            ScormManifest? scormManifest = scormParser.Parse($"{storageFilePath}/imsmanifest.xml");
            if (scormManifest != null && scormManifest.Organizations.Any())
            {
                response.ScormFileTitle = scormManifest.Organizations[0]?.Title;

                //12/12/1402 organizations[0] is static because always exist one organizations and array is not null in scorm 12 else must check change this code
                var items = scormManifest.Organizations.Select(a => a.Items).ToList()[0];
                var resources = scormManifest.Resources.ToList();
                string baseUrl = $"{cdnUrl}/Branch-{BaseRequest.BranchId}/zip/{response.FileName}/";
                response.Organizations.AddRange(items.Select(a => new OrganizationItem(){Title =  a.Title, Identifier = a.Identifier, Isvisible = a.IsVisible, IdentifieRref = baseUrl + resources.FirstOrDefault(b => b.Identifier == a.IdentifierRef)?.HRef}).ToList());
            }
            return BaseResult(response);
        }
    }
}
