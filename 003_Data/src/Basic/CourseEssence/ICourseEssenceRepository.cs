/*
 * Course essence repository contract adding one branch-scoped list query,
 * FetchEducationalFieldList, that returns CourseEssenceItemDto items and takes a CollectionHelper.
 */
using Data.Basic.CourseEssence.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.CourseEssence;

public interface ICourseEssenceRepository : IGenericRepository<Model.Basic.CourseEssence, int>
{
    List<CourseEssenceItemDto> FetchEducationalFieldList(int branchId, CollectionHelper collectionHelper);
}
