/*
 * Request and response for a paged log list. The request copies branch and user from a
 * BaseRequest, then adds the grid data source descriptor plus the entity and branch ids. The
 * response returns a paged set of LogViewModel with a descriptor.
 */
using Caldabex.LMS.Framework.KendoUI.Grid.DataSource;
using Caldabex.LMS.Framework.Messaging;
using Caldabex.LMS.Framework.Paging;

namespace Caldabex.LMS.Framework.Logging.Messaging
{
    public class GetAllPagedLogsRequest : BasePagedRequest
    {
        public GetAllPagedLogsRequest(BaseRequest baseRequest, DataSourceDescriptorRequest request, int entityId, int branchId) : base(baseRequest)
        {
            DataSourceRequest = request;
            EntityId = entityId;
            // This replaces the BranchId that the base constructor just copied from baseRequest.
            BranchId = branchId;
        }
    }

    public class GetAllPagedLogsResponse : BaseResponse<BasePagedResponse<LogViewModel>>
    {
        public DataSourceDescriptorResponse DataSourceDescriptorResponse { get; set; }
    }
}
