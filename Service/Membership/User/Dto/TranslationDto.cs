namespace Service.Membership.User.Dto;

/// <summary>
/// A user's name in one language (Language.Translation on the user's ResourceId).
/// </summary>
public class TranslationDto
{
    public int LanguageId { get; set; }
    public string Value { get; set; }
}
