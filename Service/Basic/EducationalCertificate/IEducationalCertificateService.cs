using Data.Basic.EducationalCertificate.Dtos;
using Service.Basic.EducationalCertificate.Request;

namespace Service.Basic.EducationalCertificate;

/// <summary>
/// The branch's educational certificates (Basic.EducationalCertificate): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface IEducationalCertificateService
{
    ListResponse<GetEducationalCertificateItemDto> GetEducationalCertificateList(GetEducationalCertificateListRequest request);
    RowResponse CreateEducationalCertificate(CreateEducationalCertificateRequest request);
    RowResponse UpdateEducationalCertificate(UpdateEducationalCertificateRequest request);
    RowResponse DeleteEducationalCertificate(DeleteEducationalCertificateRequest request);
}
