using Framework.AdobeConnect;
using Framework.Base;
using Framework.Enums;

namespace Api.Utility.BranchSetting;

/// <summary>
/// Every member takes the BaseRequest, so values resolve for that request's branch.
/// presentedLessonId defaults to 0, not null.
/// </summary>
public interface IBranchSetting
{
    /// <summary>
    /// استفاده از کش تنظیمات نمایندگی
    /// </summary>
    string GetCacheDefinition(BaseRequest baseRequest, DefinitionConstant definition);

    /// <summary>
    /// استفاده از کش تنظیمات نمایندگی
    /// </summary>   
    bool GetCacheDefinitionBool(BaseRequest baseRequest, DefinitionConstant definition);

    /// <summary>
    /// گرفتن اطلاعات آدوبی
    /// </summary>     
    AdobeConnectConection GetAdobeConnectConection(BaseRequest baseRequest,int? presentedLessonId = 0);
}
