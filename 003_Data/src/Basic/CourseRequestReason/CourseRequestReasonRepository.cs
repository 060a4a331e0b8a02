/*
 * Lists the course request reasons of one branch. A base query filtered by BranchId is handed to
 * Helper.Filter together with the CollectionHelper, and Dapper maps the resulting rows into item
 * DTOs.
 */
using Dapper;
using Data.Basic.CourseRequestReason.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
namespace Data.Basic.CourseRequestReason;

public class CourseRequestReasonRepository :GenericRepository<Model.Basic.CourseRequestReason,int>, ICourseRequestReasonRepository
{
    public List<GetCourseRequestReasonItemDto> FetchCourseRequestReasonList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               CourseRequestReasonId,
               Title,
               Code
           from   [Basic].[CourseRequestReason] 
               where BranchId={branchId}";
            // Sets CourseRequestReasonId ascending as the secondary sort, overwriting whatever the
            // caller put there. The change stays on the caller's CollectionHelper after the method
            // returns.
            collectionHelper.SecondarySort = new List<Sort>(){new Sort(){ColumnName = "CourseRequestReasonId",SortType = ESortType.ASC}};
            var filter = Helper.Filter<GetCourseRequestReasonItemDto>(collectionHelper, sql);
            return GetConnection.Query<GetCourseRequestReasonItemDto>(filter).ToList();
        }
    }
}
