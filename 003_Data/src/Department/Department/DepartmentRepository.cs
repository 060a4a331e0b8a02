/*
 * Department records use GenericRepository with an int key and add no members.
 */
using Model.Department;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Department.Department
{
    public class DepartmentRepository : GenericRepository<Model.Department.Department, int> ,IDepartmentRepository
    {
    }
}
