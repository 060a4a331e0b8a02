/*
 * Row shape for one H5P item read by H5PRepository: link, dates, section detail flags, lesson and
 * the user's completion.
 */
using System;

namespace Data.H5P.H5P.Dto
{
    public class H5PDto
    {
        public string Title { get; set; }
        public string Link { get; set; }
        public int Id { get; set; }
        public bool IsCompleted { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool IsActive { get; set; }
        public int PresentedLessonId { get; set; }
        public bool IsPublic { get; set; }
        public bool IsFree { get; set; }
    }
}
