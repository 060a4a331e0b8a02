/*
 * Int-keyed generic repository contract for DepartmentCalendar, with no members of its own.
 */
using Data.Repository;

namespace Data.Department.DepartmentCalendar;

public interface IDepartmentCalendarRepository : IGenericRepository<Model.Department.DepartmentCalendar, int>
{
}
