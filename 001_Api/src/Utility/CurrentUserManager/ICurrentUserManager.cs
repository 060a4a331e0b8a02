/*
 * Contract for building the per-request BaseRequest from the HTTP context and for answering entity
 * permission and branch module-state questions.
 */
using Framework.Base;
using Framework.Enums;
using Microsoft.AspNetCore.Http;

namespace Api.Utility.CurrentUserManager;

public interface ICurrentUserManager
{
    BaseRequest SetBaseRequest(HttpContext context);
    bool HasAccess(BaseRequest baseRequest, int entityId, EEntityType entityType, EOperation operation);
    bool IsModuleDisabled(EModules module, int branchId);
}
