/*
 * Lists one branch's employee types. The branch-filtered query goes through Helper.Filter with the
 * CollectionHelper, and the returned SQL is run.
 */
using Dapper;
using Data.Basic.EmployeeType.Dtos;
using Data.Repository;
using Framework.Helper;
namespace Data.Basic.EmployeeType;

public class EmployeeTypeRepository: GenericRepository<Model.Basic.EmployeeType, int>, IEmployeeTypeRepository
{
    public List<GetEmployeeTypeItemDto> FetchEmployeeTypeList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               EmployeeTypeId,
               Title,
               Code
           from   [Basic].[EmployeeType] 
               where BranchId={branchId}";
            // Unlike the sibling list methods, this one sets no secondary sort. Whatever
            // SecondarySort the caller supplied reaches Helper.Filter unchanged.
            var filter = Helper.Filter<GetEmployeeTypeItemDto>(collectionHelper, sql);
            return GetConnection.Query<GetEmployeeTypeItemDto>(filter).ToList();
        }
    }
}
