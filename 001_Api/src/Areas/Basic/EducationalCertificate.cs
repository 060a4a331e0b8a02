/*
 * Routes list, create, update and delete requests for educational certificates to the matching
 * service. Each endpoint creates a new service request from BaseRequest and the fields it uses
 * from the bound object, then returns the reply through BaseResult. Listing is marked Anonymous,
 * and the write endpoints are not.
 */
using Api.Areas.Api.Model;
using Framework.Helper;
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.EducationalCertificate;
using Service.Basic.EducationalCertificate.Request;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class EducationalCertificate : BaseApi
    {
        private readonly IEducationalCertificateService _educationalCertificateService;

        public EducationalCertificate(IEducationalCertificateService educationalCertificateService)
        {
            _educationalCertificateService = educationalCertificateService;
        }

        [HttpPost("FetchEducationalCertificateList"), Anonymous]
        public IActionResult FetchEducationalCertificateList([FromBody] CollectionHelper request)
        {
            // The collection helper bound from the JSON body is forwarded together with
            // BaseRequest.
            return BaseResult(_educationalCertificateService.GetEducationalCertificateList(new GetEducationalCertificateListRequest(BaseRequest, request)));

        }


        [HttpPost("CreateEducationalCertificate")]
        public IActionResult CreateEducationalCertificate(CreateEducationalCertificateRequest request)
        {
            // Building a new request means that only Title and Code from the client, plus
            // BaseRequest, reach the service.
            return BaseResult(_educationalCertificateService.CreateEducationalCertificate(new CreateEducationalCertificateRequest(BaseRequest, request.Title, request.Code)));
        }

        [HttpPost("UpdateEducationalCertificate")]
        public IActionResult UpdateEducationalCertificate(UpdateEducationalCertificateRequest request)
        {
            // Arguments follow the constructor order of id, Title and Code, so the
            // EducationalCertificateId picks the record to update.
            return BaseResult(_educationalCertificateService.UpdateEducationalCertificate(new UpdateEducationalCertificateRequest(BaseRequest, request.EducationalCertificateId,
                request.Title,request.Code)));
        }

        [HttpPost("DeleteEducationalCertificate")]
        public IActionResult DeleteEducationalCertificate(DeleteEducationalCertificateRequest request)
        {
            // The delete request keeps nothing from the bound object except the certificate id.
            return BaseResult(_educationalCertificateService.DeleteEducationalCertificate(new DeleteEducationalCertificateRequest(BaseRequest, request.EducationalCertificateId)));
        }
    }
}
