/*
 * Names the certificate to read; CertificateId is set after construction.
 */
using Framework.Base;

namespace Service.Certificate.Certificate.Request;

public class GetCertificateRequest : BaseServiceRequest
{
    public GetCertificateRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int CertificateId { get; set; }
}
