/*
 * Educational field repository contract adding a per-branch list of field items, with a
 * CollectionHelper passed in.
 */
using Data.Basic.EducationalField.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.EducationalField;

public interface IEducationalFieldRepository : IGenericRepository<Model.Basic.EducationalField, int>
{
    List<GetEducationalFieldItemDto> FetchEducationalFieldList(int branchId, CollectionHelper collectionHelper);
}
