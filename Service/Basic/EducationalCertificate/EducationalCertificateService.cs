/*
 * Manages the branch's educational certificates. BranchRowService, constructed with the
 * certificate repository, does the adding, updating and deleting, while the list goes to the
 * repository with the branch id and the request's collection helper and is answered with a Success
 * message.
 */
using Data.Basic.EducationalCertificate.Dtos;
using Data.UnitOfWork;
using Service.Basic.EducationalCertificate.Request;

namespace Service.Basic.EducationalCertificate;

public class EducationalCertificateService : BranchRowService<Model.Basic.EducationalCertificate>, IEducationalCertificateService
{
    public EducationalCertificateService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.EducationalCertificateRepository)
    {
    }

    public ListResponse<GetEducationalCertificateItemDto> GetEducationalCertificateList(GetEducationalCertificateListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.EducationalCertificateRepository.FetchEducationalCertificateList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// The branch of the new certificate comes from the request, so it can only be added to the
    /// caller's branch.
    /// </summary>
    public RowResponse CreateEducationalCertificate(CreateEducationalCertificateRequest request) =>
        Add(request, new Model.Basic.EducationalCertificate { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// The loaded row is changed by this setter, which copies title and code together.
    /// </summary>
    public RowResponse UpdateEducationalCertificate(UpdateEducationalCertificateRequest request) =>
        Update(request, request.EducationalCertificateId, row => (row.Title, row.Code) = (request.Title, request.Code));

    /// <summary>
    /// Only the id is passed on to BranchRowService's Delete.
    /// </summary>
    public RowResponse DeleteEducationalCertificate(DeleteEducationalCertificateRequest request) => Delete(request, request.EducationalCertificateId);
}
