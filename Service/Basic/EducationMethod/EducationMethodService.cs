/*
 * Manages the branch's education methods. BranchRowService, given the education-method repository,
 * supplies Add, Update and Delete; the list is fetched from the repository with the request's
 * branch and collection helper, which decides its sorting and paging.
 */
using Data.Basic.EducationMethod.Dtos;
using Data.UnitOfWork;
using Service.Basic.EducationMethod.Request;

namespace Service.Basic.EducationMethod;

public class EducationMethodService : BranchRowService<Model.Basic.EducationMethod>, IEducationMethodService
{
    public EducationMethodService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility)
        : base(unitOfWork, serviceUtility, unitOfWork.EducationMethodRepository)
    {
    }

    public ListResponse<GetEducationMethodItemDto> GetEducationMethodList(GetEducationMethodListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.EducationMethodRepository.FetchEducationMethodList(request.BranchId, request.CollectionHelper)
    };

    /// <summary>
    /// The request's branch becomes the new row's BranchId, so rows are always added in the
    /// caller's branch.
    /// </summary>
    public RowResponse CreateEducationMethod(CreateEducationMethodRequest request) =>
        Add(request, new Model.Basic.EducationMethod { Title = request.Title, Code = request.Code, BranchId = request.BranchId });

    /// <summary>
    /// Update loads the row by id and runs this setter on it, copying title and code together.
    /// </summary>
    public RowResponse UpdateEducationMethod(UpdateEducationMethodRequest request) =>
        Update(request, request.EducationMethodId, row => (row.Title, row.Code) = (request.Title, request.Code));

    public RowResponse DeleteEducationMethod(DeleteEducationMethodRequest request) => Delete(request, request.EducationMethodId);
}
