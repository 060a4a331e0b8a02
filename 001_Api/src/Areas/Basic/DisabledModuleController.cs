/*
 * Exposes one Anonymous GET endpoint that asks the disabled-module service for its result, using
 * only BaseRequest, and returns that result through BaseResult.
 */
using Framework.Traits;
using Microsoft.AspNetCore.Mvc;
using Service.Basic.DisabledModule;
using Service.Basic.DisabledModule.Request;
using Api.Areas.Api.Model;

namespace Api.Areas.Basic
{
    [Route("/api/[controller]"), ApiExplorerSettings(GroupName = "UI")]
    public class DisabledModuleController : BaseApi
    {
        private readonly IDisabledModuleService _disabledModuleService;
        public DisabledModuleController(IDisabledModuleService disabledModuleService)
        {
            _disabledModuleService = disabledModuleService;
        }

        [HttpGet("GetDisabledModule"), Anonymous]
        public IActionResult GetDisabledModule()
        {
            // No client input is read here; the request is built from BaseRequest alone.
            return BaseResult(_disabledModuleService.DisabledModule(new DisabledModuleRequest(BaseRequest)));
        }


    }
}
