using Data.Basic.CourseEssence.Dtos;
using Service.Basic.CourseEssence.Request;

namespace Service.Basic.CourseEssence;

/// <summary>
/// The branch's course essences (Basic.CourseEssence): a page of the list, sorted as the request asks and then by id; adding, changing
/// and deleting a row (RecordNotFound for a row the branch doesn't hold).
/// </summary>
public interface ICourseEssenceService
{
    ListResponse<CourseEssenceItemDto> GetCourseEssenceList(GetCourseEssenceListRequest request);
    RowResponse CreateCourseEssence(CreateCourseEssenceRequest request);
    RowResponse UpdateCourseEssence(UpdateCourseEssenceRequest request);
    RowResponse DeleteCourseEssence(DeleteCourseEssenceRequest request);
}
