/*
 * Lists one branch's course essence rows. It builds a base SELECT filtered by branch, then passes
 * it with the caller's CollectionHelper to Helper.Filter, which produces the SQL that is finally
 * run.
 */
using Dapper;
using Data.Basic.CourseEssence.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
namespace Data.Basic.CourseEssence;

public class CourseEssenceRepository: GenericRepository<Model.Basic.CourseEssence, int>, ICourseEssenceRepository
{
    public List<CourseEssenceItemDto> FetchEducationalFieldList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               CourseEssenceId,
               Title,
               Code
           from   [Basic].[CourseEssence] 
               where BranchId={branchId}";
            // Replaces any secondary sort on the caller's CollectionHelper with CourseEssenceId
            // ascending. The passed object itself is changed, so the caller sees the new value
            // afterwards.
            collectionHelper.SecondarySort = new List<Sort>(){new Sort(){ColumnName = "CourseEssenceId",SortType = ESortType.ASC}};
            var filter = Helper.Filter<CourseEssenceItemDto>(collectionHelper, sql);
            return GetConnection.Query<CourseEssenceItemDto>(filter).ToList();
        }
    }
}
