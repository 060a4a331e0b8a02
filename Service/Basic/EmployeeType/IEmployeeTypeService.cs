using Data.Basic.EmployeeType.Dtos;
using Service.Basic.EmployeeType.Request;

namespace Service.Basic.EmployeeType;

/// <summary>
/// The branch's employee types (Basic.EmployeeType): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface IEmployeeTypeService
{
    ListResponse<GetEmployeeTypeItemDto> GetEmployeeTypeList(GetEmployeeTypeListRequest request);
    RowResponse CreateEmployeeType(CreateEmployeeTypeRequest request);
    RowResponse UpdateEmployeeType(UpdateEmployeeTypeRequest request);
    RowResponse DeleteEmployeeType(DeleteEmployeeTypeRequest request);
}
