/*
 * Lists one branch's education types. Helper.Filter combines the branch-filtered base query with
 * the CollectionHelper to form the SQL that Dapper runs and maps into item DTOs.
 */
using Dapper;
using Data.Basic.EducationType.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
namespace Data.Basic.EducationType;

public class EducationTypeRepository: GenericRepository<Model.Basic.EducationType, int>, IEducationTypeRepository
{
    public List<GetEducationTypeItemDto> FetchEducationTypeList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               EducationTypeId,
               Title,
               Code
           from   [Basic].[EducationType] 
               where BranchId={branchId}";
            // Overwrites the CollectionHelper's secondary sort with EducationTypeId ascending. The
            // caller's instance is modified, not a copy.
            collectionHelper.SecondarySort = new List<Sort>(){new Sort(){ColumnName = "EducationTypeId",SortType = ESortType.ASC}};
            var filter = Helper.Filter<GetEducationTypeItemDto>(collectionHelper, sql);
            return GetConnection.Query<GetEducationTypeItemDto>(filter).ToList();
        }
    }
}
