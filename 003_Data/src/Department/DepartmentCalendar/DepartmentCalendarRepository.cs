/*
 * Department calendar records use GenericRepository with an int key and add nothing.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Department.DepartmentCalendar
{
    public class DepartmentCalendarRepository : GenericRepository<Model.Department.DepartmentCalendar, int> , IDepartmentCalendarRepository
    {
    }
}
