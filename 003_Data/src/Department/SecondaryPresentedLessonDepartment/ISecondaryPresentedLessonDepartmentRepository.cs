/*
 * Int-keyed generic repository contract for SecondaryPresentedLessonDepartment, with no members of
 * its own.
 */
using Data.Repository;

namespace Data.Department.SecondaryPresentedLessonDepartment;

public interface ISecondaryPresentedLessonDepartmentRepository : IGenericRepository<Model.Department.SecondaryPresentedLessonDepartment, int>
{
}
