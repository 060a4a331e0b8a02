using Data.Basic.EducationMethod.Dtos;
using Service.Basic.EducationMethod.Request;

namespace Service.Basic.EducationMethod;

/// <summary>
/// The branch's education methods (Basic.EducationMethod): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface IEducationMethodService
{
    ListResponse<GetEducationMethodItemDto> GetEducationMethodList(GetEducationMethodListRequest request);
    RowResponse CreateEducationMethod(CreateEducationMethodRequest request);
    RowResponse UpdateEducationMethod(UpdateEducationMethodRequest request);
    RowResponse DeleteEducationMethod(DeleteEducationMethodRequest request);
}
