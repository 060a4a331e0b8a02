/*
 * Lists one branch's educational fields. A branch-filtered base query and the CollectionHelper go
 * through Helper.Filter, and the SQL it returns is run and mapped into item DTOs.
 */
using Dapper;
using Data.Basic.EducationalField.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
namespace Data.Basic.EducationalField;

public class EducationalFieldRepository: GenericRepository<Model.Basic.EducationalField, int>, IEducationalFieldRepository
{
    public List<GetEducationalFieldItemDto> FetchEducationalFieldList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               EducationalFieldId,
               Title,
               Code
           from   [Basic].[EducationalField] 
               where BranchId={branchId}";
            // Replaces the secondary sort with EducationalFieldId ascending on the caller's own
            // CollectionHelper, so the caller sees the change afterwards.
            collectionHelper.SecondarySort = new List<Sort>(){new Sort(){ColumnName = "EducationalFieldId",SortType = ESortType.ASC}};
            var filter = Helper.Filter<GetEducationalFieldItemDto>(collectionHelper, sql);
            return GetConnection.Query<GetEducationalFieldItemDto>(filter).ToList();
        }
    }
}
