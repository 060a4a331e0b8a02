/*
 * Carries what a Jam token check needs: the token, the SOAP address, the API key and application
 * code sent along, and the key Jam's answer is compared with.
 */
using Framework.Base;

namespace Service.Membership.Account.Request;

public class JamSSoRequest : BaseServiceRequest
{
    public JamSSoRequest()
    {
    }

    /// <summary>
    /// The base constructor takes the shared request, then each remaining argument is copied into
    /// the property of the same name.
    /// </summary>
    public JamSSoRequest(BaseRequest baseRequest, string appCode, string token, string soapAddress, string apiKey, string validationKey)
        : base(baseRequest)
    {
        AppCode = appCode;
        Token = token;
        SoapAddress = soapAddress;
        ApiKey = apiKey;
        ValidationKey = validationKey;
    }

    public string AppCode { get; set; }
    public string Token { get; set; }
    public string SoapAddress { get; set; }
    public string ApiKey { get; set; }
    /// <summary>The key Jam's answer must carry.</summary>
    public string ValidationKey { get; set; }
}
