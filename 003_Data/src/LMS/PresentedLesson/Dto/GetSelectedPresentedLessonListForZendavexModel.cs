/*
 * Carries a short presented-lesson view: id, title, image, description, and categories as this
 * namespace's Category, starting empty.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class GetSelectedPresentedLessonListForZendavexModel
    {
        public int PresentedLessonId { get; set; }
        public string? PresentedLessonTitle { get; set; }
        public string? PresentedLessonImageName { get; set; }
        public string? PresentedLessonDescription { get; set; }
        public List<Category> Categories { get; set; } = new();
    }
}
