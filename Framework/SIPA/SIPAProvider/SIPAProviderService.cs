using Caldabex.LMS.Framework.Helper;
using Framework.Enums;
using Framework.SIPA.SIPAProvider.Request;
using Framework.SIPA.SIPAProvider.Response;

namespace Framework.SIPA.SIPAProvider;

/// <summary>
/// Client of the SIPA payment token service (JSON over HTTP):
/// POST {baseUrl}/api/Token/SendInformation with a SIPASendInformationRequest answers a SIPASendInformationResponse;
/// GET {baseUrl}/api/Token/GetPaymentInformation?token=... answers the request with the gateway's result, or null.
/// </summary>
public class SIPAProviderService
{
    private const int TimeOutMilliseconds = 30000;
    private readonly string _tokenServiceBaseUrl;

    public SIPAProviderService(string tokenServiceBaseUrl)
    {
        _tokenServiceBaseUrl = tokenServiceBaseUrl?.TrimEnd('/');
    }

    /// <summary>
    /// Registers the payment; without an answer the response only says the connection was lost.
    /// </summary>
    public SIPASendInformationResponse SendInformation(SIPASendInformationRequest request) =>
        new HttpHelper<SIPASendInformationResponse>(_tokenServiceBaseUrl + "/api/Token/SendInformation", TimeOutMilliseconds).PostRequest(request)
        ?? new SIPASendInformationResponse { MessageResponse = MessageResponse.FindMessage(EBaseMessageStatusCode.ConnectionLost) };

    /// <summary>
    /// The payment a token stands for, or null when the service does not know it or cannot be reached.
    /// </summary>
    public SIPASendInformationRequest GetPaymentInformation(string sipaToken) =>
        new HttpHelper<SIPASendInformationRequest>(
            _tokenServiceBaseUrl + "/api/Token/GetPaymentInformation?token=" + Uri.EscapeDataString(sipaToken ?? ""), TimeOutMilliseconds).GetRequest();
}
