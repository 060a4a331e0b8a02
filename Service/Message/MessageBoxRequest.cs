using Framework.Base;

namespace Service.Message;

/// <summary>
/// A page of one of the user's message boxes.
/// </summary>
public abstract class MessageBoxRequest : BaseServiceRequest
{
    protected MessageBoxRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PageSize { get; set; }
    public int PageNumber { get; set; }
}
