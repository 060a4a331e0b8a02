using Data.Basic.EducationType.Dtos;
using Service.Basic.EducationType.Request;

namespace Service.Basic.EducationType;

/// <summary>
/// The branch's education types (Basic.EducationType): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface IEducationTypeService
{
    ListResponse<GetEducationTypeItemDto> GetEducationTypeList(GetEducationTypeListRequest request);
    RowResponse CreateEducationType(CreateEducationTypeRequest request);
    RowResponse UpdateEducationType(UpdateEducationTypeRequest request);
    RowResponse DeleteEducationType(DeleteEducationTypeRequest request);
}
