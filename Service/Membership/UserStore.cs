using System.Security.Cryptography;
using System.Text;
using Data.UnitOfWork;
using Framework.Enums;
using Framework.Log;
using Framework.Utility;
using Service.Membership.User.Dto;

namespace Service.Membership;

/// <summary>
/// What the account and user services share: the password scheme, the making of a user (branch, detail, names in
/// other languages, role on the branch, departments) and the names kept as translations.
/// </summary>
internal static class UserStore
{
    /// <summary>Translation keys of a user's names on its ResourceId (as 006 TranslationKey).</summary>
    private const int FirstNameKey = 1, LastNameKey = 2;

    /// <summary>
    /// Membership.User.Password: SHA-256 (lower-case hex) of the password, '-' and the user's id, the form 002_ARAS
    /// keeps its passwords in, so that equal passwords are stored differently.
    /// </summary>
    public static string HashPassword(string password, int userId) =>
        Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password + "-" + userId))).ToLowerInvariant();

    public static bool IsPassword(Model.Membership.User user, string password) =>
        !string.IsNullOrEmpty(password) && user.Password == HashPassword(password, user.UserId);

    public static void SetPassword(IUnitOfWork unitOfWork, Model.Membership.User user, string password)
    {
        user.Password = HashPassword(password, user.UserId);
        user.LastPasswordChangeDate = DateTime.Now;
        user.UpdateDateTime = DateTime.Now;
        unitOfWork.UserRepository.Update(user);
    }

    /// <summary>True when the pattern is set and the value does not match it.</summary>
    public static bool Breaks(string pattern, string value) =>
        !string.IsNullOrWhiteSpace(pattern) && !System.Text.RegularExpressions.Regex.IsMatch(value ?? "", pattern);

    /// <summary>True when a required field is empty.</summary>
    public static bool LacksRequired(params (bool Required, object Value)[] fields) =>
        fields.Any(a => a.Required && (a.Value == null || a.Value is string text && string.IsNullOrWhiteSpace(text)));

    /// <summary>
    /// Adds the user to the branch with its password, detail row, names, role on the branch and departments; returns
    /// its id.
    /// </summary>
    public static int Create(IUnitOfWork unitOfWork, int branchId, Model.Membership.User user, string password,
        Model.Membership.UserDetail detail, List<TranslationDto> firstNames, List<TranslationDto> lastNames, int roleId,
        IEnumerable<int> departmentIds, ESource source)
    {
        user.FirstName ??= NameIn(firstNames);
        user.LastName ??= NameIn(lastNames);
        user.FullName = $"{user.FirstName} {user.LastName}".Trim();
        user.ResourceId = Guid.NewGuid();
        user.CreateType = (int)source;
        user.CreateDateTime = DateTime.Now;
        user.UserId = unitOfWork.UserRepository.AddUserAndUserBranch(branchId, user) ?? 0;
        if (!string.IsNullOrEmpty(password))
        {
            user.Password = HashPassword(password, user.UserId);
            unitOfWork.UserRepository.Update(user);
        }
        if (detail != null)
        {
            detail.UserId = user.UserId;
            detail.CreateDateTime = DateTime.Now;
            unitOfWork.UserDetailRepository.Add(detail);
        }
        SaveNames(unitOfWork, user.ResourceId, firstNames, lastNames);
        if (roleId > 0)
            unitOfWork.UserRoleRepository.AddUserRole(user.UserId, roleId, EEntityType.Branch, branchId, source);
        foreach (var departmentId in (departmentIds ?? []).Where(a => a > 0).Distinct())
            unitOfWork.UserDepartmentRepository.AddUserDepartment(user.UserId, departmentId);
        return user.UserId;
    }

    /// <summary>The name in Farsi, else the first one given.</summary>
    public static string NameIn(List<TranslationDto> names) =>
        (names?.FirstOrDefault(a => a.LanguageId == (int)ELanguage.Farsi) ?? names?.FirstOrDefault())?.Value;

    /// <summary>Replaces the user's first and last names in the languages given.</summary>
    public static void SaveNames(IUnitOfWork unitOfWork, Guid resourceId, List<TranslationDto> firstNames, List<TranslationDto> lastNames)
    {
        foreach (var (key, names) in new[] { (FirstNameKey, firstNames), (LastNameKey, lastNames) })
            foreach (var name in (names ?? []).Where(a => a.LanguageId > 0))
            {
                unitOfWork.TranslationRepository.DeleteList("where ResourceId=@ResourceId and TranslateKey=@Key and LanguageId=@LanguageId",
                    new { ResourceId = resourceId, Key = key, name.LanguageId });
                if (!string.IsNullOrWhiteSpace(name.Value))
                    unitOfWork.TranslationRepository.AddTranslation(name.LanguageId, name.Value, resourceId, key);
            }
    }

    /// <summary>The user's first and last name in the language, or null.</summary>
    public static (string FirstName, string LastName) NamesIn(IUnitOfWork unitOfWork, Guid resourceId, ELanguage language)
    {
        var names = unitOfWork.TranslationRepository.GetList("where ResourceId=@ResourceId and LanguageId=@LanguageId",
            new { ResourceId = resourceId, LanguageId = (int)language }).ToList();
        return (names.FirstOrDefault(a => a.TranslateKey == FirstNameKey)?.Value, names.FirstOrDefault(a => a.TranslateKey == LastNameKey)?.Value);
    }

    /// <summary>Sends the e-mail; false (and a line in the log file) when the SMTP server refuses it or is not there.</summary>
    public static bool SendEmail(SendEmailRequest request)
    {
        try
        {
            EmailHelper.SendEmail(request).Wait();
            return true;
        }
        catch (Exception e)
        {
            Logger.WriteToFile($"e-mail to {request.UserEmail} not sent: {e.GetBaseException().Message}");
            return false;
        }
    }
}
