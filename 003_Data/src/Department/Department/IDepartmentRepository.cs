/*
 * Int-keyed generic repository contract for Department, with no members of its own.
 */
using Data.Repository;

namespace Data.Department.Department;

public interface IDepartmentRepository : IGenericRepository<Model.Department.Department, int>
{
}
