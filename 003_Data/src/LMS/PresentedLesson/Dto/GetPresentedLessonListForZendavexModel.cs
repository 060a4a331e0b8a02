/*
 * Shapes presented lessons as nested objects: each lesson's own, term and lesson fields are
 * flattened into prefixed properties, and child lists hold teachers, take-courses, categories,
 * tags and departments built from the small classes below.
 * GetSelectedPresentedLessonListForZendavexModel and PresentedLessonForZendavex in this namespace
 * reuse these child classes.
 */
namespace Data.LMS.PresentedLesson.Dto
{
    public class GetPresentedLessonListForZendavexModel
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
        /// Every child list is created empty with the object, so a lesson with no teachers,
        /// take-courses, categories, tags or departments holds empty lists rather than null.
        /// </summary>
        public List<UserModel> Teachers { get; set; } = new();
        public List<TakeCourse> TakeCourses { get; set; } = new();
        public List<Category> Categories { get; set; } = new();
        public List<Tag> Tags { get; set; } = new();
        public List<Department> Departments { get; set; } = new();
    }

    /// <summary>
    /// Minimal user identity used for a lesson's teacher entries.
    /// </summary>
    public class UserModel
    {
        public int UserId { get; set; }
        public string? Username { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
    }

    /// <summary>
    /// Every field, the id included, is nullable, so readers of a take-course entry must allow for
    /// any value being missing.
    /// </summary>
    public class TakeCourse
    {
        public int? TakeCourseId { get; set; }
        public string? TakeCourseTitle { get; set; }
        public int? TakeCourseCapacity { get; set; }
        public float? TakeCoursePrice { get; set; }
        public int? TakeCourseDuration { get; set; }
        public bool? TakeCourseIsRefundable { get; set; }
        public int? TakeCourseRefundDuration { get; set; }
        public bool? TakeCourseIsAutomatic { get; set; }
        public DateTime? TakeCourseStartDate { get; set; }
        public DateTime? TakeCourseEndDate { get; set; }
        public int? TakeCourseRoleId { get; set; }
        public string? TakeCourseName { get; set; }
    }

    /// <summary>
    /// Keeps order and optional parent id so callers can rebuild ordering and hierarchy; inside
    /// this namespace the unqualified name Category means this class, not Model.LMS.Category.
    /// </summary>
    public class Category
    {
        public int? CategoryId { get; set; }
        public string? CategoryTitle { get; set; }
        public string? CategoryUrl { get; set; }
        public string? CategoryColor { get; set; }
        public string? CategoryImage { get; set; }
        public int? CategoryOrderId { get; set; }
        public int? CategoryParentId { get; set; }
    }

    /// <summary>
    /// Pairs an optional tag id with its title.
    /// </summary>
    public class Tag
    {
        public int? TagId { get; set; }
        public string? TagTitle { get; set; }
    }

    /// <summary>
    /// Unlike the other child types, the department id is not nullable, so each department entry
    /// carries an id.
    /// </summary>
    public class Department
    {
        public int DepartmentId { get; set; }
        public string? DepartmentTitle { get; set; }
        public string? DepartmentCode { get; set; }
    }
}
