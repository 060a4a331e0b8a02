/*
 * Gives the client its settings: a general list produced by the setting service, and the
 * registration form configuration assembled directly in the controller from cached definitions.
 * The registration action calls no service. It converts each cached definition string into the
 * typed field of GetRegisterationFieldsInfoResponse and sets the status to Success.
 */
using System;
using Framework.Enums;
using Microsoft.AspNetCore.Mvc;

namespace Api.Areas.Setting
{
    [Route("/api/[controller]")]
    [ApiExplorerSettings(GroupName = "UI")]
    public class SettingController : BaseApi
    {
        private readonly Service.Setting.Setting.ISettingService _settingService;
        public SettingController(Service.Setting.Setting.ISettingService settingService)
        {
            _settingService = settingService;
        }
        
        [HttpGet("GetSettingList")]
        [Anonymous]
        public IActionResult GetSettingList()
        {
            // No HasAccess check precedes the service call, and the request carries only
            // BaseRequest.
            var response = _settingService.GetSettingListForFront(new Service.Setting.Setting.Request.GetSettingListRequest(BaseRequest));

            return BaseResult(response);
        }

        /// <summary>
        /// Not marked Anonymous, unlike GetSettingList, and it makes no HasAccess call of its own.
        /// </summary>
        [HttpGet("GetRegisterationFieldsInfo")]
        public IActionResult GetRegisterationFieldsInfo()
        {
            // Each flag goes through Convert.ToBoolean. That gives false for a null string,
            // accepts True or False in any letter case, and throws FormatException on anything
            // else, so a definition stored as 1 fails the whole request. The two numeric values
            // use Convert.ToInt32, where null gives 0 and non-numeric text throws.
            // RegistrationStatus is passed through as the raw string. Definitions are read in
            // property order, so the first value that cannot be converted ends the request with an
            // exception.
            var response = new Service.Setting.Setting.Response.GetRegisterationFieldsInfoResponse { MessageResponse = GenerateMessageResponse(EBaseMessageStatusCode.Success), IsCaptchaActiveForRegister = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsCaptchaActiveForRegister)), RegistrationStatus = GetCacheDefinition(DefinitionConstant.RegistrationStatus), DefaultRoleForRegister = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.DefaultRoleForRegister)), DefaultDepartment = Convert.ToInt32(GetCacheDefinition(DefinitionConstant.DefaultDepartment)), IsEmailViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsEmailViewable)), IsUsernameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsUsernameRequired)), IsPersianFirstNameViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsPersianFirstNameViewable)), IsPersianLastNameViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsPersianLastNameViewable)), IsPersianLastNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsPersianLastNameRequired)), IsEnglishFirstNameViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsEnglishFirstNameViewable)), IsEnglishFirstNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsEnglishFirstNameRequired)), IsEnglishLastNameViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsEnglishLastNameViewable)), IsEnglishLastNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsEnglishLastNameRequired)), IsFatherNameViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsFatherNameViewable)), IsFatherNameRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsFatherNameRequired)), IsMobileViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsMobileViewable)), IsMobileRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsMobileRequired)), IsIdentificationNumberViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsIdentificationNumberViewable)), IsIdentificationNumberRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsIdentificationNumberRequired)), IsNationalCodeViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsNationalCodeViewable)), IsNationalCodeRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsNationalCodeRequired)), IsBirthDateViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsBirthDateViewable)), IsBirthDateRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsBirthDateRequired)), IsGenderViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsGenderViewable)), IsGenderRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsGenderRequired)), IsCodeViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsCodeViewable)), IsCodeRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsCodeRequired)), IsPassportNumberViewable = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsPassportNumberViewable)), IsPassportNumberRequired = Convert.ToBoolean(GetCacheDefinition(DefinitionConstant.IsPassportNumberRequired)) };
            return BaseResult(response);
        }
    }
}
