/*
 * Lists one branch's course types. It builds a branch-filtered SELECT, lets Helper.Filter turn it
 * and the CollectionHelper into the final SQL, and maps the rows with Dapper.
 */
using Dapper;
using Data.Basic.CourseType.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
namespace Data.Basic.CourseType;

public class CourseTypeRepository :GenericRepository<Model.Basic.CourseType,int>, ICourseTypeRepository
{
    public List<GetCourseTypeItemDto> FetchCourseTypeList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               CourseTypeId,
               Title,
               Code
           from  [Basic].[CourseType] 
               where BranchId={branchId}";
            // Forces the secondary sort to CourseTypeId ascending, replacing the caller's setting
            // on the shared CollectionHelper object.
            collectionHelper.SecondarySort = new List<Sort>(){new Sort(){ColumnName = "CourseTypeId",SortType = ESortType.ASC}};
            var filter = Helper.Filter<GetCourseTypeItemDto>(collectionHelper, sql);
            return GetConnection.Query<GetCourseTypeItemDto>(filter).ToList();
        }
    }
}
