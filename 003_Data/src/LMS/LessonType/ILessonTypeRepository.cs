/*
 * Int-keyed generic repository contract for LessonType, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.LessonType;

public interface ILessonTypeRepository : IGenericRepository<Model.LMS.LessonType, int>
{
}
