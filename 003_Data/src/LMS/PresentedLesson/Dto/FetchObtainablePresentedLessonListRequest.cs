/*
 * Carries the filters for an obtainable presented-lesson listing: page, branch, language,
 * category, optional user, teacher ids and a price range.
 */
using Framework.Enums;

namespace Data.LMS.PresentedLesson.Dto
{
    public class FetchObtainablePresentedLessonListRequest
    {
        public FetchObtainablePresentedLessonListRequest()
        {
            // The teacher id list starts empty rather than null.
            TeacherList = new List<int>();
        }

        public int PageNumber { get; set; }
        public int BranchId { get; set; }
        public int LanguageId { get; set; }
        public int CategoryId { get; set; }
        public int? UserId { get; set; }
        public List<int> TeacherList { get; set; }
        public float FromPrice { get; set; }
        public float ToPrice { get; set; }
    }
}
