/*
 * Take course repository contract adding info lookups by presented lesson and branch or by take
 * course id, and a list of a lesson's take courses.
 */
using Data.LMS.TakeCourse.Dto;
using Data.Repository;

namespace Data.LMS.TakeCourse;

public interface ITakeCourseRepository : IGenericRepository<Model.LMS.TakeCourse , int>
{
    GetTakeCourseInfoDto GetTakeCourseInfo(int presentedLessonId , int branchId);
    List<TakeCourseDto> GetPresentedLessonTakeCourses(int presentedLessonId);
    GetTakeCourseInfoDto GetTakeCourseFactor(int takeCourseId);
}
