namespace Data.Membership.User.Dtos;

/// <summary>
/// A teacher of a presented lesson, as the presented-lesson queries read it.
/// </summary>
public class UserDto
{
    public string Username { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public int PresentedLessonId { get; set; }
}
