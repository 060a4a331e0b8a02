/*
 * Employee type repository contract adding one branch-scoped list query that also takes a
 * CollectionHelper.
 */
using Data.Basic.EmployeeType.Dtos;
using Data.Repository;
using Framework.Helper;

namespace Data.Basic.EmployeeType;

public interface IEmployeeTypeRepository : IGenericRepository<Model.Basic.EmployeeType, int>
{
    List<GetEmployeeTypeItemDto> FetchEmployeeTypeList(int branchId, CollectionHelper collectionHelper);
}
