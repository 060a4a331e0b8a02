/*
 * Course request reason repository contract adding a branch-scoped list query that takes a
 * CollectionHelper alongside the branch id.
 */
using Data.Basic.CourseRequestReason.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.CourseRequestReason;

public interface ICourseRequestReasonRepository : IGenericRepository<Model.Basic.CourseRequestReason, int>
{
    List<GetCourseRequestReasonItemDto> FetchCourseRequestReasonList(int branchId, CollectionHelper collectionHelper);
}
