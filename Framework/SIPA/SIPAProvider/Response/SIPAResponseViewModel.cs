namespace Framework.SIPA.SIPAProvider.Response;

/// <summary>
/// What the gateway posts back to the payment result page.
/// </summary>
public class SIPAResponseViewModel
{
    public string SIPAToken { get; set; }
}
