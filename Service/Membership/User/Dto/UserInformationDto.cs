namespace Service.Membership.User.Dto;

/// <summary>
/// A user's own information: the user row with its detail (FirstName and LastName are the Farsi names) and the
/// English names. The body of UpdateUserInformation, where the user's id, user name and identity code are not taken.
/// </summary>
public class UserInformationDto : Data.Membership.User.Dtos.UserInformationDto
{
    public string EnglishFirstName { get; set; }
    public string EnglishLastName { get; set; }
}
