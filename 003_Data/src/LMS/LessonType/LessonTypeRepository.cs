/*
 * Exposes LessonType records through the generic repository, with no queries of its own.
 */
using Data.Repository;
using Model.LMS;

namespace Data.LMS.LessonType
{
    public class LessonTypeRepository : GenericRepository<Model.LMS.LessonType, int>, ILessonTypeRepository
    {
    }
}
