/*
 * Hands each educational-field operation to a repository. The list query goes straight to the
 * EducationalField repository with the request's branch and paging. Create, update and delete run
 * the shared Add, Update and Delete steps of BranchRowService, which read the branch from the
 * request.
 */
using Data.Basic.EducationalField.Dtos;
using Data.UnitOfWork;
using Service.Basic.EducationalField.Request;

namespace Service.Basic.EducationalField;

public class EducationalFieldService : BranchRowService<Model.Basic.EducationalField>, IEducationalFieldService
{
    /// <summary>
    /// The base finds rows by a column named after the entity type, here EducationalFieldId.
    /// </summary>
    public EducationalFieldService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.EducationalFieldRepository)
    {
    }

    public ListResponse<GetEducationalFieldItemDto> GetEducationalFieldList(GetEducationalFieldListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.EducationalFieldRepository.FetchEducationalFieldList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// BranchId is copied from the request, so the new row belongs to the caller's branch.
    /// </summary>
    public RowResponse CreateEducationalField(CreateEducationalFieldRequest request) =>
        Add(request, new Model.Basic.EducationalField { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// Only Title and Code change; BranchId is left as it is, so a row never moves to another
    /// branch.
    /// </summary>
    public RowResponse UpdateEducationalField(UpdateEducationalFieldRequest request) =>
        Update(request, request.EducationalFieldId, row => (row.Title, row.Code) = (request.Title, request.Code));

    public RowResponse DeleteEducationalField(DeleteEducationalFieldRequest request) => Delete(request, request.EducationalFieldId);
}
