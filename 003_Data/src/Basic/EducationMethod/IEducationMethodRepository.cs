/*
 * Education method repository contract adding one branch-scoped list query that also takes a
 * CollectionHelper.
 */
using Data.Basic.EducationMethod.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.EducationMethod;

public interface IEducationMethodRepository : IGenericRepository<Model.Basic.EducationMethod, int>
{
    List<GetEducationMethodItemDto> FetchEducationMethodList(int branchId, CollectionHelper collectionHelper);
}
