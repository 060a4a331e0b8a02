using Data.Certificate.Certificate.Dto;
using Service.Certificate.Certificate.Request;
using Service.Certificate.Certificate.Response;

namespace Service.Certificate.Certificate;

public interface ICertificateService
{
    /// <summary>
    /// The certificates of the branch the signed-in user has earned (the repository's rule), paged and sorted.
    /// </summary>
    ListResponse<CertificateDto> FetchCertificateList(FetchCertificateListRequest request);

    /// <summary>
    /// A certificate of the branch: its term, template images and the presented lessons it covers.
    /// </summary>
    GetCertificateResponse GetCertificate(GetCertificateRequest request);

    /// <summary>
    /// A certificate the signed-in user has earned (else AccessDenied), with the user's score in each covered lesson,
    /// the unit-weighted average and when it was issued to the user (a UserCertificate row, if any).
    /// </summary>
    GetCertificateResponse GetUserCertificate(GetUserCertificateRequest request);
}
