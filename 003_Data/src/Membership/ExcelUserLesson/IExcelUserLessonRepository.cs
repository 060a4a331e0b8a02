/*
 * Int-keyed generic repository contract for ExcelUserLesson, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.ExcelUserLesson;

public interface IExcelUserLessonRepository : IGenericRepository<Model.Membership.ExcelUserLesson, int>
{
}
