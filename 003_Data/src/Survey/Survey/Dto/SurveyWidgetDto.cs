/*
 * Row shape for the survey widget and list queries. The nullable dates let surveys without a start
 * or end date map to null.
 */
using System;

namespace Data.Survey.Survey.Dto
{
    public class SurveyWidgetDto
    {
        public string PresentedLessonTitle { get; set; }
        public int PresentedLessonId { get; set; }
        public string Title { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// None of the survey queries select TotalCount, so it stays 0.
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// تاریخ پایان پرسشنامه
        /// </summary>
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// تاریخ شروع پرسشنامه
        /// </summary>
        public DateTime? StartDate { get; set; }
        public bool IsMatrix { get; set; }
    }
}
