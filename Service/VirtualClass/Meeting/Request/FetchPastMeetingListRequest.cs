/*
 * Carries the paging settings for the list of the user's meeting sessions that have ended.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.VirtualClass.Meeting.Request;

public class FetchPastMeetingListRequest : BaseServiceRequest
{
    public FetchPastMeetingListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public CollectionHelper CollectionHelper { get; set; }
}
