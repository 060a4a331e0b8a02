/*
 * Lists the education methods of one branch. It builds a SELECT restricted by BranchId, passes it
 * to Helper.Filter with the caller's CollectionHelper to get the executed SQL, and returns the
 * mapped rows as a list.
 */
using Dapper;
using Data.Basic.EducationMethod.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
using Model.Basic;
namespace Data.Basic.EducationMethod;

public class EducationMethodRepository: GenericRepository<Model.Basic.EducationMethod, int>,
    IEducationMethodRepository
{
    public List<GetEducationMethodItemDto> FetchEducationMethodList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               EducationMethodId,
               Title,
               Code
           from   [Basic].[EducationMethod] 
               where BranchId={branchId}";
            // Sets EducationMethodId ascending as the secondary sort, discarding any secondary
            // sort the caller had set. The caller's CollectionHelper keeps this change.
            collectionHelper.SecondarySort = new List<Sort>(){new Sort(){ColumnName = "EducationMethodId",SortType = ESortType.ASC}};
            var filter = Helper.Filter<GetEducationMethodItemDto>(collectionHelper, sql);
            return GetConnection.Query<GetEducationMethodItemDto>(filter).ToList();
        }
    }
}
