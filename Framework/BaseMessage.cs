using Framework.Enums;

namespace Framework;

/// <summary>
/// The result message every response carries: its status, text and whether it reports success.
/// </summary>
public class BaseMessage
{
    public EBaseMessageStatusCode StatusCode { get; set; }
    public string Message { get; set; }
    public bool Success { get; set; }
}
