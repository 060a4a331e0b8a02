using Data.Basic.CourseType.Dtos;
using Service.Basic.CourseType.Request;

namespace Service.Basic.CourseType;

/// <summary>
/// The branch's course types (Basic.CourseType): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface ICourseTypeService
{
    ListResponse<GetCourseTypeItemDto> GetCourseTypeList(GetCourseTypeListRequest request);
    RowResponse CreateCourseType(CreateCourseTypeRequest request);
    RowResponse UpdateCourseType(UpdateCourseTypeRequest request);
    RowResponse DeleteCourseType(DeleteCourseTypeRequest request);
}
