/*
 * Lists the unnecessary-course reasons of one branch. The base query and the caller's collection
 * settings go through Helper.Filter before Dapper runs the result with the branch id.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Data.Repository;
using Data.Basic.UnnecessaryCourseReason.Dtos;
using Framework.Helper;

namespace Data.Basic.UnnecessaryCourseReason;

public class UnnecessaryCourseReasonRepository : GenericRepository<Model.Basic.UnnecessaryCourseReason, int>, IUnnecessaryCourseReasonRepository
{
    public List<GetUnnecessaryCourseReasonItemDto> FetchUnnecessaryCourseReasonList(int branchId,CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var query =$@"
                SELECT
               UnnecessaryCourseReasonId,
               Title,
               Code
           from   [Basic].[UnnecessaryCourseReason] 
               where BranchId=@BranchId";
            // collectionHelper must not be null. Any secondary sort the caller set is replaced
            // with UnnecessaryCourseReasonId ascending, which acts as the tie-break after the main
            // sort.
            collectionHelper.SecondarySort = new List<Sort>
        {
            new Sort {ColumnName = "UnnecessaryCourseReasonId", SortType = Framework.Enums.ESortType.Ascending}
        };
            var correctQuery = Helper.Filter<GetUnnecessaryCourseReasonItemDto>(collectionHelper, query);
            return GetConnection.Query<GetUnnecessaryCourseReasonItemDto>(correctQuery, new { BranchId = branchId }).ToList();
        }
    }
}
