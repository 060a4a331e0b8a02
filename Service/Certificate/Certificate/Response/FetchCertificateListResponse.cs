using Data.Certificate.Certificate.Dto;
using Framework.Base;

namespace Service.Certificate.Certificate.Response;

public class FetchCertificateListResponse : BaseResponse
{
    public List<CertificateDto> Items { get; set; }
}
