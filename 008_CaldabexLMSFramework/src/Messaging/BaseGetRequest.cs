/*
 * Request for one item by Id, with branch and user copied from another request.
 */
namespace Caldabex.LMS.Framework.Messaging
{
    public class BaseGetRequest<TId> : BaseRequest
    {
        public BaseGetRequest(BaseRequest request) : base(request)
        {
        }

        public TId Id { get; set; }
    }
}
