/*
 * Reads certificates for the caller's branch. Both single reads end in the private Certificate
 * method, which proves the branch through the certificate's term and collects the template images
 * and covered lessons. GetUserCertificate first confirms that the certificate is in the user's
 * earned list; the scores, their unit-weighted average and the issue time are then added.
 */
using Data.Certificate.Certificate.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Framework.Helper;
using Service.Certificate.Certificate.Request;
using Service.Certificate.Certificate.Response;

namespace Service.Certificate.Certificate;

public class CertificateService : BaseService, ICertificateService
{
    public CertificateService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public ListResponse<CertificateDto> FetchCertificateList(FetchCertificateListRequest request)
    {
        // A null CollectionHelper falls back to a default one, and a null result from the
        // repository falls back to an empty list.
        return new ListResponse<CertificateDto>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.CertificateRepository.FetchCertificateList(request.BranchId, request.CurrentUser.UserId,
                request.CollectionHelper ?? new CollectionHelper()) ?? new()
        };
    }

    public GetCertificateResponse GetCertificate(GetCertificateRequest request) => Certificate(request, request.CertificateId, null);

    public GetCertificateResponse GetUserCertificate(GetUserCertificateRequest request)
    {
        var userId = request.CurrentUser.UserId;
        // PageSize int.MaxValue fetches the whole earned list, so a certificate beyond the first
        // page still passes the check.
        var earned = UnitOfWork.CertificateRepository.FetchCertificateList(request.BranchId, userId, new CollectionHelper { PageSize = int.MaxValue });
        // The != true test also catches a null list, so both a null list and a certificate not in
        // it give AccessDenied before any certificate data is read.
        if (earned?.Any(a => a.CertificateId == request.CertificateId) != true)
            return new GetCertificateResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.AccessDenied) };
        return Certificate(request, request.CertificateId, userId);
    }

    /// <summary>
    /// A certificate of the branch; with a user, that user's scores, average and issue.
    /// </summary>
    private GetCertificateResponse Certificate(BaseRequest request, int certificateId, int? userId)
    {
        var certificate = UnitOfWork.CertificateRepository.Get(certificateId);
        var term = certificate == null ? null : UnitOfWork.TermRepository.Get(certificate.TermId);
        // A missing certificate leaves term null and a null term fails this comparison, so a
        // missing certificate, a missing term and another branch's certificate all give
        // RecordNotFound; past this line both certificate and term are non-null.
        if (term?.BranchId != request.BranchId)
            return new GetCertificateResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        var template = certificate.CertificateTemplateId == null ? null : UnitOfWork.CertificateTemplateRepository.Get(certificate.CertificateTemplateId.Value);
        // Each covered lesson's title is read with its own query; a lesson that no longer exists
        // leaves its title null.
        var items = UnitOfWork.PresentedLessonCertificateRepository.GetPresentedLessonCertificateListByCertificateId(certificateId)
            .Select(a => new CertificateLessonItem
            {
                PresentedLessonId = a.PresentedLessonId,
                PresentedLessonTitle = UnitOfWork.PresentedLessonRepository.Get(a.PresentedLessonId)?.PresentedLessonTitle,
                UnitCount = a.UnitCount
            }).ToList();
        var response = new GetCertificateResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Certificate = certificate, TermTitle = term.TermTitle, TermCode = term.TermCode,
            DigitalImage = template?.DigitalImage, PrintableImage = template?.PrintableImage, Items = items
        };
        // Without a user, Score, Average and IssueDateTime stay null.
        if (userId == null)
            return response;

        foreach (var item in items)
        {
            var score = UnitOfWork.PresentedLessonScoreRepository.Get("where PresentedLessonId=@PresentedLessonId and UserId=@UserId", new { item.PresentedLessonId, UserId = userId });
            // The final score wins over the plain score; when there is no score row, Score stays
            // null.
            item.Score = score?.FinalScore ?? score?.Score;
        }
        var units = items.Sum(a => a.UnitCount ?? 0);
        // Lessons without a score count as 0 but keep their units. For example, scores 16 and 12
        // on 2 and 1 units give (32 + 12) / 3 ≈ 14.67, and with the 12 missing the result is 32 /
        // 3 ≈ 10.67. Zero total units gives 0 instead of dividing by zero.
        response.Average = units > 0 ? items.Sum(a => (a.Score ?? 0) * (a.UnitCount ?? 0)) / units : 0;
        response.IssueDateTime = UnitOfWork.UserCertificateRepository.Get("where UserId=@UserId and CertificateId=@certificateId", new { UserId = userId, certificateId })?.CreateDateTime;
        return response;
    }
}
