/*
 * Reports one presented lesson's results for a user: term and title, end date, active flag, pass
 * score, optional score and final score, progress, amount and acceptance status.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class GetUserEducationStatisticsDto
    {
        public string? TermTitle { get; set; }
        public int PresentedLessonId { get; set; }
        public string? PresentedLessonTitle { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsActive { get; set; }
        public float PassScore { get; set; }
        public float? Score { get; set; }
        public float? FinalScore { get; set; }
        public float Progress { get; set; }
        public float Amount { get; set; }
        public EScoreResult AcceptanceStatus { get; set; }
    }
}
