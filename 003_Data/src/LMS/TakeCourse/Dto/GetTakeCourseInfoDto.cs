/*
 * Carries a lesson summary for course pages: descriptive fields, per-activity counts, tag titles
 * and category links. GetTakeCourseInfo fills the counts, and GetTakeCourseFactor fills Price,
 * LessonCode and LessonGroup; any field a query does not select keeps its default value.
 */
using System.Collections.Generic;

namespace Data.LMS.TakeCourse.Dto
{
    public class GetTakeCourseInfoDto
    {
        public int PresentedLessonId { get; set; }
        public string PresentedLessonTitle { get; set; }
        public string PresentedLessonImage { get; set; }
        public string PresentedLessonDescription { get; set; }
        public string TermTitle { get; set; }
        /// <summary>
        /// Filled from the SQL alias DepartmentTtile, so this name and that alias must stay spelled
        /// alike.
        /// </summary>
        public string DepartmentTtile { get; set; }
        public int ExamCount { get; set; }
        public int VirtualClassCount { get; set; }
        public int PracticeCount { get; set; }
        public int ProjectCount { get; set; }
        public int SurveyCount { get; set; }
        public int TopicCount { get; set; }
        public int SkyRoomCount { get; set; }
        public int H5PCount { get; set; }
        public int AttachmentFileCount { get; set; }
        public int ContentCount { get; set; }
        public int ScormCount { get; set; }
        public int CitraCount { get; set; }
        /// <summary>
        /// Set after the main query by a separate lookup; an empty list when the lesson has no
        /// tags.
        /// </summary>
        public List<string> TagItems { get; set; }
        public List<GetTakeCourseInfoCategoryDto> CategoryItems { get; set; }
        public float Price { get; set; }
        public string LessonCode { get; set; }
        public string LessonGroup { get; set; }
    }
    public class GetTakeCourseInfoCategoryDto
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
