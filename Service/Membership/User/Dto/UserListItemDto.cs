using Data.Membership.User.Dtos;

namespace Service.Membership.User.Dto;

/// <summary>
/// A user of the branch in the user list.
/// </summary>
public class UserListItemDto : GetTeacherListDto
{
    public string Email { get; set; }
    public bool IsActive { get; set; }
    public bool IsLockedOut { get; set; }
}
