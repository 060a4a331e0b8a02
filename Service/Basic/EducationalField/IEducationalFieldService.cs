using Data.Basic.EducationalField.Dtos;
using Service.Basic.EducationalField.Request;

namespace Service.Basic.EducationalField;

/// <summary>
/// The branch's educational fields (Basic.EducationalField): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface IEducationalFieldService
{
    ListResponse<GetEducationalFieldItemDto> GetEducationalFieldList(GetEducationalFieldListRequest request);
    RowResponse CreateEducationalField(CreateEducationalFieldRequest request);
    RowResponse UpdateEducationalField(UpdateEducationalFieldRequest request);
    RowResponse DeleteEducationalField(DeleteEducationalFieldRequest request);
}
