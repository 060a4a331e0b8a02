/*
 * Exposes certificate list, single-certificate and user-certificate lookups over HTTP; each action
 * checks the caller's access for the request's branch under the CRM entity type, then wraps the
 * injected service's result with BaseResult.
 */
using Api.Attributes;
using Framework.Helper;
using Microsoft.AspNetCore.Mvc;
using Service.Certificate.Certificate;
using Service.Certificate.Certificate.Request;

namespace Api.Areas.Certificate
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class CertificateController : BaseApi
    {
        /// <summary>
        /// Set once in the constructor; every action delegates its work to this service.
        /// </summary>
        private readonly ICertificateService _certificateService;
        public CertificateController(ICertificateService certificateService)
        {
            _certificateService = certificateService;
        }

        /// <summary>
        /// The posted CollectionHelper is passed along with BaseRequest into the list request.
        /// </summary>
        [HttpPost("FetchCertificateList")]
        public IActionResult FetchCertificateList(
            [FromBody] CollectionHelper request)
        {
            // The access check runs first, so a denied caller gets AccessDenyResult and the
            // service is never called.
            if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.CRM, (int)Framework.Enums.EOperation.FetchCertificateList)) return AccessDenyResult();
            return BaseResult(_certificateService.FetchCertificateList(new FetchCertificateListRequest(BaseRequest, request)));
        }

        [HttpGet("GetCertificate")]
        public IActionResult GetCertificate(
            [FromQuery] int certificateId)
        {
            if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.CRM, (int)Framework.Enums.EOperation.GetCertificate)) return AccessDenyResult();
            return BaseResult(_certificateService.GetCertificate(new GetCertificateRequest(BaseRequest) { CertificateId = certificateId }));
        }


        /// <summary>
        /// This action checks the same GetCertificate operation as the action above, so one
        /// permission grants both lookups.
        /// </summary>
        [HttpGet("GetUserCertificate")]
        public IActionResult GetUserCertificate(
            [FromQuery] int certificateId)
        {
            if (!HasAccess(BaseRequest.BranchId, Framework.Enums.EEntityType.CRM, (int)Framework.Enums.EOperation.GetCertificate)) return AccessDenyResult();
            return BaseResult(_certificateService.GetUserCertificate(new GetUserCertificateRequest(BaseRequest) { CertificateId = certificateId }));
        }

    }
}
