/*
 * Request naming ids to delete, with branch and user copied from another request.
 */
namespace Caldabex.LMS.Framework.Messaging
{
    public class BaseDeleteRequest<TId> : BaseRequest
    {
        public BaseDeleteRequest(BaseRequest request) : base(request)
        {
        }

        public TId[] Ids { get; set; }
    }
}
