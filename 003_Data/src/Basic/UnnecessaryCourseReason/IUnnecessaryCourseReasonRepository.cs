/*
 * Unnecessary course reason repository contract adding a branch-scoped list query of reason items
 * that also takes a CollectionHelper.
 */
using Data.Basic.UnnecessaryCourseReason.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.UnnecessaryCourseReason;

public interface IUnnecessaryCourseReasonRepository : IGenericRepository<Model.Basic.UnnecessaryCourseReason, int>
{
    List<GetUnnecessaryCourseReasonItemDto> FetchUnnecessaryCourseReasonList(int branchId, CollectionHelper collectionHelper);
}
