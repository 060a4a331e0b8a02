/*
 * Contract for turning a status code into either a message object or a resource string for a
 * request.
 */
using Framework.Base;
using Framework.Enums;

namespace Api.Utility.Resource;

public interface IResource
{
    Framework.BaseMessage GenerateMessageResponse(BaseRequest baseRequest, EBaseMessageStatusCode baseMessageStatusCode);
    string GetResourceValue(BaseRequest baseRequest, EBaseMessageStatusCode baseMessageStatusCode);
}
