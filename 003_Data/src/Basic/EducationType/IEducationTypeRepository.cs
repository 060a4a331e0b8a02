/*
 * Education type repository contract adding one list query per branch, with a CollectionHelper
 * passed alongside.
 */
using Data.Basic.EducationType.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.EducationType;

public interface IEducationTypeRepository : IGenericRepository<Model.Basic.EducationType, int>
{
    List<GetEducationTypeItemDto> FetchEducationTypeList(int branchId, CollectionHelper collectionHelper);
}
