/*
 * Thin adapter that produces status-code messages in the request's branch and language by passing
 * BaseRequest.BranchId and Language to IServiceUtility.GenerateMessageResponse.
 */
using Framework;
using Framework.Base;
using Framework.Enums;
using Service;

namespace Api.Utility.Resource
{
    public class Resource : IResource
    {
        private readonly IServiceUtility _serviceUtility;

        public Resource(IServiceUtility serviceUtility)
        {
            _serviceUtility = serviceUtility;
        }

        public BaseMessage GenerateMessageResponse(BaseRequest baseRequest,
            EBaseMessageStatusCode baseMessageStatusCode)
        {
            return _serviceUtility.GenerateMessageResponse(baseMessageStatusCode, baseRequest.BranchId,
                baseRequest.Language);
        }
        
        public string GetResourceValue(BaseRequest baseRequest,
            EBaseMessageStatusCode baseMessageStatusCode)
        {
            // Builds the same full message as GenerateMessageResponse and keeps only its Message
            // text.
            return _serviceUtility.GenerateMessageResponse(baseMessageStatusCode, baseRequest.BranchId,
                baseRequest.Language).Message;
        }
    }
}
