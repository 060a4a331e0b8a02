/*
 * Represents one presented lesson in a user's list: id, title, group, image, term, code, progress,
 * teacher usernames and a total count.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class GetUserPresentedLessonDto
    {
        public GetUserPresentedLessonDto()
        {
            // The username list starts empty so it can be appended to without a null check.
            TeacherUserNameList = new List<string>();
        }
        public int PresentedLessonId { get; set; }
        public string? PresentedLessonTitle { get; set; }
        public int LessonGroup { get; set; }
        public string? ImageName { get; set; }
        public string? TermTitle { get; set; }
        public string? LessonCode { get; set; }
        public float Progress { get; set; }
        public List<string> TeacherUserNameList { get; set; }
        public int TotalCount { get; set; }



    }
}
