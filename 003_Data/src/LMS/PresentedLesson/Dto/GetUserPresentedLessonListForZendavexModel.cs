/*
 * Wraps a user's presented lessons with a point total and badge fields. PresentedLessonForZendavex
 * repeats the per-lesson shape of GetPresentedLessonListForZendavexModel, adds
 * UserPresentedLessonPoint, and reuses the UserModel, TakeCourse, Category, Tag and Department
 * classes declared with it. Badge groups a title, an image and a CDN URL.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class GetUserPresentedLessonListForZendavexModel
    {
        public GetUserPresentedLessonListForZendavexModel()
        {
            // Starts the lesson list empty so callers can add lessons directly.
            PresentedLessonList = new List<PresentedLessonForZendavex>();
        }

        /// <summary>
        /// Held apart from each lesson's UserPresentedLessonPoint; this class does not compute it
        /// from them.
        /// </summary>
        public double SumUserPoint { get; set; }
        public string? Badge { get; set; }
        public string? BadgeImageUrl { get; set; }
        public List<PresentedLessonForZendavex> PresentedLessonList { get; set; }
    }

    public class PresentedLessonForZendavex
    {
        public int PresentedLessonId { get; set; }
        public string? PresentedLessonTitle { get; set; }
        public DateTime? PresentedLessonBeginDate { get; set; }
        public DateTime? PresentedLessonEndDate { get; set; }
        public string? PresentedLessonImageName { get; set; }
        public int? PresentedLessonLessonGroup { get; set; }
        public string? PresentedLessonCode { get; set; }
        public string? PresentedLessonDescription { get; set; }
        public string? PresentedLessonUrl { get; set; }
        public int? TermId { get; set; }
        public string? TermTitle { get; set; }
        public string? TermCode { get; set; }
        public int? LessonId { get; set; }
        public string? Lessontitle { get; set; }
        public string? LessonCode { get; set; }
        public int? LessonHour { get; set; }
        public decimal? LessonUnitCount { get; set; }
        public int? LessonSource { get; set; }
        public bool ApiOutput { get; set; }
        /// <summary>
        /// Per-lesson points, a double like the SumUserPoint total on the wrapper.
        /// </summary>
        public double UserPresentedLessonPoint { get; set; }
        public List<UserModel> Teachers { get; set; } = new();
        public List<TakeCourse> TakeCourses { get; set; } = new();
        public List<Category> Categories { get; set; } = new();
        public List<Tag> Tags { get; set; } = new();
        public List<Department> Departments { get; set; } = new();
    }

    /// <summary>
    /// A separate type from the string Badge property above, which holds only text, with its image
    /// URL kept in BadgeImageUrl.
    /// </summary>
    public class Badge
    {
        public string? Title { get; set; }
        public string? Image { get; set; }
        public string? CdnUrl { get; set; }
    }
}
