/*
 * Names a certificate that the signed-in user must have earned before it is read with scores.
 */
using Framework.Base;

namespace Service.Certificate.Certificate.Request;

public class GetUserCertificateRequest : BaseServiceRequest
{
    public GetUserCertificateRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int CertificateId { get; set; }
}
