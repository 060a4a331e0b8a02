using Framework.Base;

namespace Service.Membership.User.Response;

/// <summary>
/// A user's profile; the detail adds the biography, points, best badge and active lessons, and the user's own
/// detail his e-mail.
/// </summary>
public class GetUserProfileResponse : BaseResponse
{
    public int UserId { get; set; }
    public string Username { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string DisplayName { get; set; }
    public string ImageUrl { get; set; }
    public string Email { get; set; }
    public string Biography { get; set; }
    public double? TotalPoint { get; set; }
    public string BadgeTitle { get; set; }
    public int? PresentedLessonCount { get; set; }
}
