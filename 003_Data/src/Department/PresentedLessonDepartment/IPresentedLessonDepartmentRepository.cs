/*
 * Presented-lesson department repository contract adding a helper that links one presented lesson
 * to one department.
 */
using Data.Repository;

namespace Data.Department.PresentedLessonDepartment;

public interface IPresentedLessonDepartmentRepository : IGenericRepository<Model.Department.PresentedLessonDepartment, int>
{
    void AddPresentedLessonDepartment(int presentedLessonId, int departmentId);
}
