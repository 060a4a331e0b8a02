/*
 * Course type repository contract adding one branch-scoped list query that takes a
 * CollectionHelper.
 */
using Data.Basic.CourseType.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.CourseType;

public interface ICourseTypeRepository : IGenericRepository<Model.Basic.CourseType, int>
{
    List<GetCourseTypeItemDto> FetchCourseTypeList(int branchId, CollectionHelper collectionHelper);
}
