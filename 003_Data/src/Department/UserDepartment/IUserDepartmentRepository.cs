/*
 * User department repository contract adding a helper that links a user to a department.
 */
using Data.Repository;

namespace Data.Department.UserDepartment;

public interface IUserDepartmentRepository : IGenericRepository<Model.Department.UserDepartment, int>
{
    void AddUserDepartment(int userId, int departmentId);
}
