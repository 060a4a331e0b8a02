using Data.Membership.UserRole.Dtos;

namespace Service.LMS.PresentedLesson.Dto;

/// <summary>
/// A user of a lesson, his role on it (Title: the role's name) and his progress.
/// </summary>
public class PresentedLessonUserInfoDto : UserRoleDto
{
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    public bool IsActive { get; set; }
    public float Progress { get; set; }
}
