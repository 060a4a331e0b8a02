namespace Data.Membership.User.Dtos;

/// <summary>
/// A user's profile: the user row with its UserDetail row (detail columns are null without one).
/// </summary>
public class UserInformationDto : GetTeacherListDto
{
    public string Email { get; set; }
    public string IdentityCode { get; set; }
    public string PassportNumber { get; set; }
    public string Biography { get; set; }
    public string IdentificationNumber { get; set; }
    public DateTime? BirthDate { get; set; }
    public string Mobile { get; set; }
    public string FatherName { get; set; }
    public string NationalCode { get; set; }
    public int? Gender { get; set; }
    public string Code { get; set; }
}
