/*
 * Department manager repository contract with four HasUserManager overloads that test a user
 * against one department or a list of departments, with or without a branch id.
 */
using Data.Repository;

namespace Data.Department.DepartmentManager;

public interface IDepartmentManagerRepository : IGenericRepository<Model.Department.DepartmentManager, int>
{ 
    bool HasUserManager(int userId, List<int> departmentIdList);
    bool HasUserManager(int userId, int departmentId);
    bool HasUserManager(int branchId, int userId, List<int> departmentIdList);
    bool HasUserManager(int branchId, int userId, int departmentId);
}
