/*
 * Repository for ExcelUserLesson rows; everything comes from the generic base.
 */
using Data.Repository;

namespace Data.Membership.ExcelUserLesson;

#region Implementations

public class ExcelUserLessonRepository : GenericRepository<Model.Membership.ExcelUserLesson, int>, IExcelUserLessonRepository
{
}
#endregion
