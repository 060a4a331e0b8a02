/*
 * Links a presented lesson to a department by inserting one PresentedLessonDepartment row.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Department.PresentedLessonDepartment
{
    public class PresentedLessonDepartmentRepository : GenericRepository<Model.Department.PresentedLessonDepartment, int> ,IPresentedLessonDepartmentRepository
    {
        public void AddPresentedLessonDepartment(int presentedLessonId, int departmentId)
        {
            // The insert runs through Query as an INSERT ... SELECT of the two parameters; nothing
            // here checks whether the pair already exists.
            using (SqlConnection cn = GetConnection)
                cn.Query("insert into Department.PresentedLessonDepartment(PresentedLessonId,DepartmentId) select @PresentedLessonId,@DepartmentId", new { PresentedLessonId = presentedLessonId, DepartmentId = departmentId });
        }
    }
}
