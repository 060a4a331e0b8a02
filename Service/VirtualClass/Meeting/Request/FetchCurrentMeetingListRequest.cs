/*
 * Carries the paging settings for the list of the user's meeting sessions that have not ended.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.VirtualClass.Meeting.Request;

public class FetchCurrentMeetingListRequest : BaseServiceRequest
{
    public FetchCurrentMeetingListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    /// <summary>
    /// Passed unchanged to the repository's FetchCurrentMeetingList.
    /// </summary>
    public CollectionHelper CollectionHelper { get; set; }
}
