/*
 * Carries a presented-lesson search: optional text, branch, language and user ids, page number,
 * and a column name with a sort direction.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class SearchPresentedLessonRequest
    {
        public string? SearchText { get; set; }
        public int BranchId { get; set; }
        public int LanguageId { get; set; }
        public int UserId { get; set; }
        public int PageNumber { get; set; }
        public string? ColumnName { get; set; }
        public ESortType SortType { get; set; }
    }
}
