/*
 * Lists one scored item in a presented-lesson workbook: title, id and entity type, its score and
 * obtained score, plus lesson-level score figures.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class PresentedLessonWorkbookDto
    {
        public string? Title { get; set; }
        public int Id { get; set; }
        public EEntityType EntityType { get; set; }
        public float? Score { get; set; }
        public float? GotScore { get; set; }
        public float? GotScoreInPtrsentedLesson { get; set; }
        public float? PresentedLessonFinalScore { get; set; }
        public float? PresentedLessonScore { get; set; }
    }
}
