// Database numbers: Branch 1, PresentedLesson 2 (Membership.UserRole.EntityType, as in 006 EntityType), Attachment 5;
// the others are 40 to 50 as written.
namespace Framework.Enums;

/// <summary>
/// The kind of record a permission check or an upload is about.
/// </summary>
public enum EEntityType
{
    Default = 0,
    Branch = 1,
    PresentedLesson = 2,
    Attachment = 5,
    LMS = 40,
    CRM = 41,
    Portal = 42,
    User = 43,
    LearningPath = 44,
    Section = 45,
    Chapter = 46,
    Assignment = 47,
    Class = 48,
    PresentedCourse = 49,
    Lesson_PresentedLesson = 50,
}
