/*
 * Links a user to a department with a single INSERT ... SELECT through Dapper; no check is made
 * for an existing row with the same pair.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Department.UserDepartment
{
    public class UserDepartmentRepository : GenericRepository<Model.Department.UserDepartment, int> ,IUserDepartmentRepository
    {

        public void AddUserDepartment(int userId, int departmentId)
        {
            using (SqlConnection cn = GetConnection)
                cn.Query("insert into Department.UserDepartment(UserId,DepartmentId) select @UserId,@DepartmentId", new { UserId = userId, DepartmentId = departmentId });
        }
    }
}
