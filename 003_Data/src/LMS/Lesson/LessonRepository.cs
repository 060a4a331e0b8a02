/*
 * Exposes Lesson records through the generic repository, with no queries of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.Lesson
{
    public class LessonRepository : GenericRepository<Model.LMS.Lesson, int>, ILessonRepository
    {
    }
}
