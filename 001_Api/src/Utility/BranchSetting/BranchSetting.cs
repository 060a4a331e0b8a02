/*
 * Reads per-branch configuration values. All definition-table settings of a branch are loaded once
 * through ISettingService, cached in ICacheManager under a key built from the branch id, and
 * looked up by DefinitionConstant name. A boolean reader and an Adobe Connect connection builder
 * sit on top of that lookup, and the builder fills each blank field of a lesson's connection from
 * the branch settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Framework.AdobeConnect;
using Framework.Base;
using Framework.Cache;
using Framework.Enums;
using Framework.Log;
using Microsoft.AspNetCore.Http;
using Service.Department.DepartmentVc;
using Service.Department.DepartmentVc.Request;
using Service.Setting.Setting;
using Service.Setting.Setting.Request;
using Service.Setting.Setting.Response;

namespace Api.Utility.BranchSetting
{
    public class BranchSetting : IBranchSetting
    {
        private readonly ICacheManager _cacheManager;
        private readonly ISettingService _settingService;
        private readonly IDepartmentVcService _departmentVcService;

        public BranchSetting(ICacheManager cacheManager, ISettingService settingService, IDepartmentVcService departmentVcService)
        {
            _cacheManager = cacheManager;
            _settingService = settingService;
            _departmentVcService = departmentVcService;
        }

        public string GetCacheDefinition(BaseRequest baseRequest, DefinitionConstant definition)
        {
            try
            {
                // There is one cache entry per branch, holding that branch's whole setting list;
                // for example, BranchId 3 gives the key Api-BranchId:3-GetCacheDefinition.
                var key = string.Format("Api-BranchId:{0}-GetCacheDefinition", baseRequest.BranchId);
                var settingList = _cacheManager.Read<List<SettingItem>>(key);
                if (settingList == null)
                {
                    // On a cache miss the full DefinitionTable list is fetched and cached for
                    // ECacheTime.Week, so later lookups of any definition for this branch read
                    // from the cache.
                    settingList = _settingService.GetSettingList(new GetSettingListRequest(baseRequest)
                    {
                        Type = EDefinitionType.DefinitionTable,
                    }).SettingItems;
                    _cacheManager.Write(key, settingList, ECacheTime.Week);
                }

                // Names are compared case-insensitively against the enum member's name, so
                // DefinitionConstant.DepartmentId matches a setting named departmentid. When
                // several settings match, the first one wins.
                var setting = settingList.FirstOrDefault(a =>
                    a.SettingName.Equals(definition.ToString(), StringComparison.OrdinalIgnoreCase));

                return setting?.SettingValue;
            }
            catch (Exception e)
            {
                // Failures are logged with an empty DefaultHttpContext because no request context
                // is available here. The method then returns null, the same result as a missing
                // setting.
                Rabbit.CreateErrorLog(baseRequest, e, new DefaultHttpContext());
            }

            return null;
        }
        
        public bool GetCacheDefinitionBool(BaseRequest baseRequest, DefinitionConstant definition)
        {
            try
            {
                var definitionValue = GetCacheDefinition(baseRequest, definition);
                // A missing or blank value counts as false. Convert.ToBoolean accepts only true or
                // false text in any letter case, so a value such as 1 or yes throws and the catch
                // returns false.
                var result = Convert.ToBoolean(!string.IsNullOrWhiteSpace(definitionValue)?definitionValue:"false");
                return result ;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        public AdobeConnectConection GetAdobeConnectConection(BaseRequest baseRequest, int? presentedLessonId = 0)
        {
            // A lesson with no department connection starts from an empty one, and each blank
            // field is then filled separately. For example, a lesson that sets only BaseUrl keeps
            // it and takes the user name, password and folder from the branch settings.
            var adobeConnectConection = _departmentVcService.GetByPresentedLessonId(presentedLessonId) ?? new AdobeConnectConection();
            if (string.IsNullOrWhiteSpace(adobeConnectConection.BaseUrl))
            {
                adobeConnectConection.BaseUrl = GetCacheDefinition(baseRequest, DefinitionConstant.AdobeConnectBaseUrl);
            }

            if (string.IsNullOrWhiteSpace(adobeConnectConection.AdminUsername))
            {
                adobeConnectConection.AdminUsername =
                    GetCacheDefinition(baseRequest, DefinitionConstant.AdobeConnectUserName);
            }

            if (string.IsNullOrWhiteSpace(adobeConnectConection.AdminPassword))
            {
                adobeConnectConection.AdminPassword =
                    GetCacheDefinition(baseRequest, DefinitionConstant.AdobeConnectPassword);
            }

            if (string.IsNullOrWhiteSpace(adobeConnectConection.FolderName))
            {
                adobeConnectConection.FolderName = GetCacheDefinition(baseRequest, DefinitionConstant.AdobeFolderName);
            }

            return adobeConnectConection;
        }
    }
}
