namespace Framework.SIPA.SIPAProvider.Response;

/// <summary>
/// The token of a registered payment and the gateway page the user is sent to with it.
/// </summary>
public class SIPASendInformationResponse
{
    public string Token { get; set; }
    public string ConnectToIPGUrl { get; set; }
    public BaseMessage MessageResponse { get; set; }
}
