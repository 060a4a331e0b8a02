namespace Framework.Base;

/// <summary>
/// A response with nothing but its result message.
/// </summary>
public class BaseResponse
{
    public BaseMessage MessageResponse { get; set; }
}
