namespace Framework.Base;

/// <summary>
/// A response with nothing but its result message; the base of the service responses.
/// </summary>
public class BaseResponse
{
    public BaseResponse()
    {
    }

    public BaseResponse(BaseMessage messageResponse)
    {
        MessageResponse = messageResponse;
    }

    public BaseMessage MessageResponse { get; set; }
}
