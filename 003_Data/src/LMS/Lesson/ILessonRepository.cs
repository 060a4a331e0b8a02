/*
 * Int-keyed generic repository contract for Lesson, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.Lesson;

public interface ILessonRepository : IGenericRepository<Model.LMS.Lesson, int>
{
}
