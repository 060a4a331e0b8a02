/*
 * Manages the users of a branch: listing, adding them in three ways, updating, deleting,
 * activating, changing passwords and pictures, and reading profiles and information. Nearly every
 * method first finds the user scoped to request.BranchId, through CurrentUser or
 * UserRepository.GetUser, and answers RecordNotFound when that lookup fails. Otherwise it writes
 * through the repositories of the shared UnitOfWork and answers with a message built from the
 * request. Adds run CheckNewUser before UserStore.Create. Name changes go through SaveUser, which
 * recomputes FullName, and per-language names go through UserStore.SaveNames. Required-field
 * checks hand UserStore.LacksRequired pairs of a settings flag and the value it guards.
 */
using Data.LMS.PresentedLesson.Dto;
using GetTeacherListDto = Data.Membership.User.Dtos.GetTeacherListDto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Framework.Utility;
using Service.Membership.User.Dto;
using Service.Membership.User.Request;
using Service.Membership.User.Response;

namespace Service.Membership.User;

public class UserService : BaseService, IUserService
{
    /// <summary>Membership.ProfileKey of the profile picture (UserProfileImage, as 006 ProfileKey).</summary>
    private const int ProfileImageKey = 1;

    public UserService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// Matches users linked to the branch through Membership.UserBranch whose user name, first or
    /// last name contains request.UserName, then sorts them by user name. A null or empty UserName
    /// gives the pattern "%%", and any % or _ typed by the caller acts as a LIKE wildcard.
    /// </summary>
    public ListResponse<UserListItemDto> GetUserList(GetUserListRequest request)
    {
        return new ListResponse<UserListItemDto>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.UserRepository.GetList("where UserId in (select UserId from Membership.UserBranch where BranchId=@BranchId) " +
                                                      "and (Username like @Text or FirstName like @Text or LastName like @Text)",
                    new { request.BranchId, Text = $"%{request.UserName}%" })
                .OrderBy(a => a.Username)
                .Select(a => new UserListItemDto
                {
                    UserId = a.UserId, Username = a.Username, FirstName = a.FirstName, LastName = a.LastName, DisplayName = a.DisplayName,
                    Email = a.Email, IsActive = a.IsActive, IsLockedOut = a.IsLockedOut
                }).ToList()
        };
    }

    /// <summary>
    /// Administrator path. CheckNewUser applies both patterns and four required pairs, and names
    /// count through UserStore.NameIn on the translation lists. The stored user is marked
    /// e-mail-confirmed. LastPasswordChangeDate stays null when ChangePasswordAfterLogin is set and
    /// is now otherwise, so the null date is how that request flag reaches the stored user.
    /// </summary>
    public AddUserResponse AddUser(AddUserServiceRequest request)
    {
        var refused = CheckNewUser(request, request.Username, request.Password, request.RegexUserName, request.RegexPassword,
            (request.IsUsernameRequired, request.Username), (request.IsFirstNameRequired, UserStore.NameIn(request.FirstNameList)),
            (request.IsLastNameRequired, UserStore.NameIn(request.LastNameList)), (request.IsPassportNumberRequired, request.PassportNumber),
            (request.IsEmailRequired, request.Email));
        if (refused != null)
            return refused;

        var user = new Model.Membership.User
        {
            Username = request.Username, Email = request.Email, SecurityQuestion = request.SecurityQuestion, Answer = request.Answer,
            IsLockedOut = request.IsLockedOut, IsActive = request.IsActive, PassportNumber = request.PassportNumber, IsEmailConfirmed = true,
            LastPasswordChangeDate = request.ChangePasswordAfterLogin ? null : DateTime.Now
        };
        // The int UserStore.Create returns becomes the new UserId in the response; the department
        // list and role go with it, tagged ESource.ByAdminCreator.
        return Added(request, UserStore.Create(UnitOfWork, request.BranchId, user, request.Password, request.Detail(), request.FirstNameList,
            request.LastNameList, request.RoleId, request.DepartmentIdList, ESource.ByAdminCreator));
    }

    /// <summary>
    /// The active-user limit is checked before anything else. The count query runs only when
    /// ActiveUserLimited has a value. With a limit of 50, a branch with 50 active users gets
    /// ActiveUserLimitIsReached, while 49 lets the add continue, and the new user is stored active.
    /// </summary>
    public AddUserResponse AddUserByOwner(AddUserByOwnerRequest request)
    {
        if (request.ActiveUserLimited is { } limit && UnitOfWork.UserRepository.GetActiveUserCount(request.BranchId) >= limit)
            return new AddUserResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.ActiveUserLimitIsReached) };
        // Returns the English translation's value, or null when the list is null or has no English
        // entry, so a required English name with no English entry is passed on as null.
        string English(List<TranslationDto> names) => names?.FirstOrDefault(a => a.LanguageId == (int)ELanguage.English)?.Value;
        // Fifteen required pairs, one for each field the owner's settings can demand. BirthDate
        // and Gender are nullable values boxed as object.
        var refused = CheckNewUser(request, request.Username, request.Password, request.RegexUserName, request.RegexPassword,
            (request.IsUsernameRequired, request.Username), (request.IsEmailRequired, request.Email),
            (request.IsFirstNameRequired, UserStore.NameIn(request.FirstNameList)), (request.IsLastNameRequired, UserStore.NameIn(request.LastNameList)),
            (request.IsDisplayNameRequired, request.DisplayName), (request.IsPassportNumberRequired, request.PassportNumber),
            (request.IsNationalCodeRequired, request.NationalCode), (request.IsMobileRequired, request.Mobile),
            (request.IsEnglishFirstNameRequired, English(request.FirstNameList)), (request.IsEnglishLastNameRequired, English(request.LastNameList)),
            (request.IsFatherNameRequired, request.FatherName), (request.IsIdentificationNumberRequired, request.IdentificationNumber),
            (request.IsBirthDateRequired, request.BirthDate), (request.IsGenderRequired, request.Gender), (request.IsCodeRequired, request.Code));
        if (refused != null)
            return refused;

        // The user is always stored active, which is why the limit above counts active users. The
        // e-mail counts as confirmed unless RegistrationStatus is Waiting.
        var user = new Model.Membership.User
        {
            Username = request.Username, DisplayName = request.DisplayName, Email = request.Email, PassportNumber = request.PassportNumber,
            IsActive = true, IsEmailConfirmed = request.RegistrationStatus != ERegistrationStatus.Waiting, LastPasswordChangeDate = DateTime.Now
        };
        // The single DepartmentId is wrapped in a one-item list, and the source comes from the
        // request's CreateType.
        var response = Added(request, UserStore.Create(UnitOfWork, request.BranchId, user, request.Password, request.Detail(),
            request.FirstNameList, request.LastNameList, request.RoleId, [request.DepartmentId], request.CreateType));

        // The mail is sent only after the user is stored, and only when both an e-mail and an SMTP
        // host are given; the body carries the subject, the user name and StudentUrl as a link.
        if (!string.IsNullOrWhiteSpace(request.Email) && !string.IsNullOrWhiteSpace(request.SmtpHost))
            UserStore.SendEmail(new SendEmailRequest
            {
                UserEmail = request.Email, EmailSubject = request.EmailSubject,
                EmailBody = $"<h4>{request.EmailSubject}</h4><p>{request.Username}</p><a href='{request.StudentUrl}'>{request.StudentUrl}</a>",
                SmtpFrom = request.SmtpFrom, SmtpSenderName = request.SmtpSenderName, SmtpHost = request.SmtpHost,
                SmtpPort = request.SmtpPort.ConvertToInt32(), SmtpUsername = request.SmtpUsername, SmtpPassword = request.SmtpPassword
            });
        return response;
    }

    /// <summary>
    /// Passes null patterns and no required pairs, so CheckNewUser checks a non-empty user name and
    /// the branch duplicate lookup. First and last name go straight onto the user row, and
    /// UserStore.Create gets no detail or name lists.
    /// </summary>
    public AddUserResponse IntegrationAddUser(IntegrationAddUserRequest request)
    {
        var refused = CheckNewUser(request, request.Username, request.Password, null, null);
        if (refused != null)
            return refused;

        var user = new Model.Membership.User
        {
            Username = request.Username, FirstName = request.FirstName, LastName = request.LastName, Email = request.Email,
            IsActive = request.IsActive, IsEmailConfirmed = true, LastPasswordChangeDate = DateTime.Now
        };
        return Added(request, UserStore.Create(UnitOfWork, request.BranchId, user, request.Password, null, null, null, request.RoleId,
            [request.DepartmentId], ESource.ByApi));
    }

    /// <summary>
    /// Every plain field is overwritten with the request's value, nulls included; only the names
    /// fall back to the stored ones.
    /// </summary>
    public BaseResponse UpdateUser(UpdateUserServiceRequest request)
    {
        var user = UnitOfWork.UserRepository.GetUser(request.BranchId, request.UserId);
        if (user == null)
            return Answer(request, EBaseMessageStatusCode.RecordNotFound);
        if (UserStore.LacksRequired((request.IsFirstNameRequired, UserStore.NameIn(request.FirstNameList)),
                (request.IsLastNameRequired, UserStore.NameIn(request.LastNameList)), (request.IsPassportNumberRequired, request.PassportNumber),
                (request.IsEmailRequired, request.Email)))
            return Answer(request, EBaseMessageStatusCode.IncompleteInformation);

        user.Email = request.Email;
        user.SecurityQuestion = request.SecurityQuestion;
        user.Answer = request.Answer;
        // Compared before the flag is assigned, because the old value is needed. UserStatus rows
        // of the user are removed whenever the lock flag flips, in either direction.
        if (user.IsLockedOut != request.IsLockedOut)
            UnitOfWork.UserStatusRepository.DeleteList("where UserId=@UserId", new { user.UserId });
        user.IsLockedOut = request.IsLockedOut;
        user.IsActive = request.IsActive;
        user.PassportNumber = request.PassportNumber;
        // UserStore.NameIn picks the name from the list; when it yields null the stored first or
        // last name is kept.
        SaveUser(user, UserStore.NameIn(request.FirstNameList) ?? user.FirstName, UserStore.NameIn(request.LastNameList) ?? user.LastName);
        // SaveDetail replaces the whole detail row, so a detail field the request leaves unset is
        // stored unset.
        SaveDetail(user.UserId, request.Detail());
        UserStore.SaveNames(UnitOfWork, user.ResourceId, request.FirstNameList, request.LastNameList);
        // Only a positive RoleId replaces the user's roles on this branch: the old branch rows are
        // deleted, then the new one is added. A RoleId of 0 keeps the current role.
        if (request.RoleId > 0)
        {
            UnitOfWork.UserRoleRepository.DeleteList("where UserId=@UserId and EntityType=@EntityType and EntityId=@BranchId",
                new { user.UserId, EntityType = (int)EEntityType.Branch, request.BranchId });
            UnitOfWork.UserRoleRepository.AddUserRole(user.UserId, request.RoleId, EEntityType.Branch, request.BranchId, ESource.ByAdminCreator);
        }
        // A null list leaves departments as they are, and an empty list removes them all. The
        // delete is by UserId alone. Non-positive and repeated ids are dropped, so [3, 3, 0, 5]
        // adds departments 3 and 5.
        if (request.DepartmentIdList != null)
        {
            UnitOfWork.UserDepartmentRepository.DeleteList("where UserId=@UserId", new { user.UserId });
            foreach (var departmentId in request.DepartmentIdList.Where(a => a > 0).Distinct())
                UnitOfWork.UserDepartmentRepository.AddUserDepartment(user.UserId, departmentId);
        }
        return Answer(request);
    }

    /// <summary>
    /// Finds the user within the branch, then removes the rows that name its UserId or ResourceId
    /// and deletes the user row last. The role, department and branch rows go for every branch, not
    /// only request.BranchId.
    /// </summary>
    public BaseResponse DeleteUser(DeleteUserRequest request)
    {
        var user = UnitOfWork.UserRepository.GetUser(request.BranchId, request.UserId);
        if (user == null)
            return Answer(request, EBaseMessageStatusCode.RecordNotFound);

        // One parameter object shared by the five deletes keyed on UserId.
        var of = new { user.UserId };
        UnitOfWork.UserRoleRepository.DeleteList("where UserId=@UserId", of);
        UnitOfWork.UserDepartmentRepository.DeleteList("where UserId=@UserId", of);
        UnitOfWork.UserDetailRepository.DeleteList("where UserId=@UserId", of);
        UnitOfWork.UserProfileRepository.DeleteList("where UserId=@UserId", of);
        UnitOfWork.UserBranchRepository.DeleteList("where UserId=@UserId", of);
        UnitOfWork.TranslationRepository.DeleteList("where ResourceId=@ResourceId", new { user.ResourceId });
        UnitOfWork.UserRepository.Delete(user);
        return Answer(request);
    }

    /// <summary>
    /// Saves through SaveUser with the stored names, which also refreshes FullName and
    /// UpdateDateTime.
    /// </summary>
    public BaseResponse ChangeUserActiveStatus(ChangeUserActiveStatusRequest request)
    {
        var user = UnitOfWork.UserRepository.GetUser(request.BranchId, request.UserId);
        if (user == null)
            return Answer(request, EBaseMessageStatusCode.RecordNotFound);
        user.IsActive = request.IsActive;
        SaveUser(user, user.FirstName, user.LastName);
        return Answer(request);
    }

    /// <summary>
    /// The user name changes only when the new one is non-blank and differs; a name already used in
    /// the branch gets DuplicatedRecord. First and last name are always replaced: with FirstName
    /// null and LastName "Lee", FullName becomes "Lee".
    /// </summary>
    public BaseResponse UpdateJamUser(UpdateJamUserRequest request)
    {
        var user = UnitOfWork.UserRepository.GetUser(request.BranchId, request.UserId);
        if (user == null)
            return Answer(request, EBaseMessageStatusCode.RecordNotFound);
        if (!string.IsNullOrWhiteSpace(request.UserName) && request.UserName != user.Username)
        {
            if (UnitOfWork.UserRepository.GetUser(request.BranchId, request.UserName) != null)
                return Answer(request, EBaseMessageStatusCode.DuplicatedRecord);
            user.Username = request.UserName;
        }
        SaveUser(user, request.FirstName, request.LastName);
        return Answer(request);
    }

    /// <summary>
    /// Finds the user by user name, with null looked up as an empty string. No old password is
    /// asked for; SetPassword checks that the user exists and that the password is non-empty and
    /// passes the pattern.
    /// </summary>
    public BaseResponse UpdateUserPassword(UpdateUserPasswordRequest request)
    {
        var user = UnitOfWork.UserRepository.GetUserByUsername(request.BranchId, request.UserName ?? "");
        return SetPassword(request, user, request.Password, request.RegexPassword);
    }

    /// <summary>
    /// The old password is checked only when the signed-in user is found; a missing user goes on to
    /// SetPassword's RecordNotFound. The order matters: a missing user whose Password and
    /// ConfirmPassword differ gets the mismatch code, not RecordNotFound.
    /// </summary>
    public BaseResponse ChangePassword(ResetPasswordRequest request)
    {
        var user = CurrentUser(request);
        if (user != null && !UserStore.IsPassword(user, request.OldPassword))
            return Answer(request, EBaseMessageStatusCode.OldPasswordIsIncorect);
        if (request.Password != request.ConfirmPassword)
            return Answer(request, EBaseMessageStatusCode.PasswordAndConfirmPasswordAreNotEqual);
        return SetPassword(request, user, request.Password, request.RegexPassword);
    }

    /// <summary>
    /// Returns 0 when no user with that name is in the branch.
    /// </summary>
    public int GetUserId(string userName, int branchId)
    {
        return UnitOfWork.UserRepository.GetUserByUsername(branchId, userName ?? "")?.UserId ?? 0;
    }

    /// <summary>
    /// Returns the stored file name, not a CDN address. It is an empty string when there is no
    /// current user or no picture row.
    /// </summary>
    public string GetUserImageUrl(CurrentUserModel currentUser)
    {
        return currentUser == null ? "" : ProfileImage(currentUser.UserId)?.KeyValue ?? "";
    }

    /// <summary>
    /// Adds the picture row under ProfileImageKey when the user has none, else overwrites its file
    /// name. CurrentUser must not be null.
    /// </summary>
    public BaseResponse UpdateUserImageUrl(UpdateUserImageUrlRequest request)
    {
        var profile = ProfileImage(request.CurrentUser.UserId);
        if (profile == null)
            UnitOfWork.UserProfileRepository.Add(new Model.Membership.UserProfile
            {
                UserId = request.CurrentUser.UserId, ProfileKeyId = ProfileImageKey, KeyValue = request.Image, CreateDateTime = DateTime.Now
            });
        else
        {
            profile.KeyValue = request.Image;
            profile.UpdateDateTime = DateTime.Now;
            UnitOfWork.UserProfileRepository.Update(profile);
        }
        return Answer(request);
    }

    /// <summary>
    /// Deletes only the picture row, and answers Success even when the user had no picture.
    /// </summary>
    public BaseResponse DeleteUserImageUrl(UpdateUserImageUrlRequest request)
    {
        UnitOfWork.UserProfileRepository.DeleteList("where UserId=@UserId and ProfileKeyId=@ProfileKeyId",
            new { request.CurrentUser.UserId, ProfileKeyId = ProfileImageKey });
        return Answer(request);
    }

    /// <summary>
    /// Plain profile of the signed-in user: no biography, points, badge, lesson count or e-mail.
    /// </summary>
    public GetUserProfileResponse GetUserProfile(GetUserProfileRequest request) => Profile(request, request.CurrentUser.UserId, false, false);

    /// <summary>
    /// The signed-in user's own profile with the detail fields, e-mail included.
    /// </summary>
    public GetUserProfileResponse GetUserProfileDetail(GetUserProfileDetailRequest request) => Profile(request, request.CurrentUser.UserId, true, true);

    /// <summary>
    /// Detail without e-mail. A null UserId falls back to the signed-in user, still without e-mail.
    /// </summary>
    public GetUserProfileResponse GetOtherUserProfile(GetOtherUserProfileRequest request) =>
        Profile(request, request.UserId ?? request.CurrentUser.UserId, true, false);

    /// <summary>
    /// Reads the stored information for the signed-in user of the branch. A missing user or a
    /// missing record both give RecordNotFound.
    /// </summary>
    public GetUserInformationResponse GetUserInformation(GetUserInformationRequest request)
    {
        var user = CurrentUser(request);
        var stored = user == null ? null : UnitOfWork.UserRepository.GetUserInformation(request.BranchId, user.UserId);
        if (stored == null)
            return new GetUserInformationResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        var information = new UserInformationDto();
        // Copies every property of the data-layer DTO by reflection. PropertyInfo.SetValue needs
        // its target to be an instance of the declaring type, so this relies on the service
        // UserInformationDto being, or deriving from, the data-layer one.
        foreach (var property in typeof(Data.Membership.User.Dtos.UserInformationDto).GetProperties())
            property.SetValue(information, property.GetValue(stored));
        (information.EnglishFirstName, information.EnglishLastName) = UserStore.NamesIn(UnitOfWork, user.ResourceId, ELanguage.English);
        return new GetUserInformationResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            UserInformation = information,
            ImageUrl = ImageUrl(request, user.UserId)
        };
    }

    /// <summary>
    /// The plain FirstName and LastName go on the user row and are also saved as the Farsi
    /// translations; the English names are saved only as translations. The detail row is rebuilt
    /// wholly from the request.
    /// </summary>
    public BaseResponse UpdateUserInformation(UpdateUserInformationRequest request)
    {
        var user = CurrentUser(request);
        var information = request.UserInformation;
        if (user == null || information == null)
            return Answer(request, EBaseMessageStatusCode.RecordNotFound);
        if (UserStore.LacksRequired((request.IsPassportNumberRequired, information.PassportNumber), (request.IsEmailRequired, information.Email),
                (request.IsPersianFirstNameRequired, information.FirstName), (request.IsPersianLastNameRequired, information.LastName),
                (request.IsEnglishFirstNameRequired, information.EnglishFirstName), (request.IsEnglishLastNameRequired, information.EnglishLastName),
                (request.IsIdentificationNumberRequired, information.IdentificationNumber), (request.IsBirthDateRequired, information.BirthDate),
                (request.IsMobileRequired, information.Mobile), (request.IsNationalCodeRequired, information.NationalCode),
                (request.IsCodeRequired, information.Code), (request.IsGenderRequired, information.Gender),
                (request.IsFatherNameRequired, information.FatherName), (request.IsDisplayNameRequired, information.DisplayName)))
            return Answer(request, EBaseMessageStatusCode.IncompleteInformation);

        user.DisplayName = information.DisplayName;
        user.Email = information.Email;
        user.PassportNumber = information.PassportNumber;
        SaveUser(user, information.FirstName, information.LastName);
        SaveDetail(user.UserId, new Model.Membership.UserDetail
        {
            IdentificationNumber = information.IdentificationNumber, BirthDate = information.BirthDate, Mobile = information.Mobile,
            FatherName = information.FatherName, NationalCode = information.NationalCode, Gender = information.Gender, Code = information.Code
        });
        UserStore.SaveNames(UnitOfWork, user.ResourceId,
            [new TranslationDto { LanguageId = (int)ELanguage.Farsi, Value = information.FirstName }, new TranslationDto { LanguageId = (int)ELanguage.English, Value = information.EnglishFirstName }],
            [new TranslationDto { LanguageId = (int)ELanguage.Farsi, Value = information.LastName }, new TranslationDto { LanguageId = (int)ELanguage.English, Value = information.EnglishLastName }]);
        return Answer(request);
    }

    /// <summary>
    /// Writes the request's text as is, null included, and refreshes FullName and UpdateDateTime
    /// through SaveUser.
    /// </summary>
    public BaseResponse UpdateBiography(UpdateBiographyRequest request)
    {
        var user = CurrentUser(request);
        if (user == null)
            return Answer(request, EBaseMessageStatusCode.RecordNotFound);
        user.Biography = request.Biography;
        SaveUser(user, user.FirstName, user.LastName);
        return Answer(request);
    }

    public ListResponse<GetTeacherListDto> GetTeacherList(BaseRequest request)
    {
        return new ListResponse<GetTeacherListDto>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.UserRepository.GetTeacherList(request.BranchId)
        };
    }

    /// <summary>
    /// Statistics for the signed-in user, so CurrentUser must not be null.
    /// </summary>
    public ListResponse<GetUserEducationStatisticsDto> GetUserEducationStatistics(BaseRequest request)
    {
        return new ListResponse<GetUserEducationStatisticsDto>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.PresentedLessonRepository.GetUserEducationStatistics(request.BranchId, request.CurrentUser.UserId)
        };
    }

    /// <summary>
    /// A missing required field wins over an unconfirmed e-mail, and only a complete, confirmed
    /// user gets Success.
    /// </summary>
    public CheckCompleteInformationResponse CheckCompleteInformation(CheckCompleteInformationRequest request)
    {
        var user = CurrentUser(request);
        if (user == null)
            return new CheckCompleteInformationResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        // A user with no detail row is checked against a new, empty UserDetail, so no null check
        // is needed below.
        var detail = UnitOfWork.UserDetailRepository.Get("where UserId=@UserId", new { user.UserId }) ?? new Model.Membership.UserDetail();
        var english = UserStore.NamesIn(UnitOfWork, user.ResourceId, ELanguage.English);
        // FirstName and LastName are each checked twice, once under the plain flag and once under
        // the Persian one. With every required field filled but IsEmailConfirmed false, the result
        // is UserNotConfirmed.
        var code = UserStore.LacksRequired((request.IsUsernameRequired, user.Username), (request.IsEmailRequired, user.Email),
            (request.IsFirstNameRequired, user.FirstName), (request.IsLastNameRequired, user.LastName),
            (request.IsPersianFirstNameRequired, user.FirstName), (request.IsPersianLastNameRequired, user.LastName),
            (request.IsEnglishFirstNameRequired, english.FirstName), (request.IsEnglishLastNameRequired, english.LastName),
            (request.IsPassportNumberRequired, user.PassportNumber), (request.IsDisplayNameRequired, user.DisplayName),
            (request.IsNationalCodeRequired, detail.NationalCode), (request.IsMobileRequired, detail.Mobile),
            (request.IsFatherNameRequired, detail.FatherName), (request.IsIdentificationNumberRequired, detail.IdentificationNumber),
            (request.IsBirthDateRequired, detail.BirthDate), (request.IsGenderRequired, detail.Gender), (request.IsCodeRequired, detail.Code))
            ? EBaseMessageStatusCode.IncompleteInformation
            : user.IsEmailConfirmed ? EBaseMessageStatusCode.Success : EBaseMessageStatusCode.UserNotConfirmed;
        return new CheckCompleteInformationResponse { MessageResponse = GenerateMessageResponse(request, code) };
    }

    /// <summary>
    /// Null when a new user may be added; else the answer: a required field (the user name always) is empty, the user
    /// name or password breaks the settings' pattern, or the user name is taken in the branch.
    /// </summary>
    private AddUserResponse CheckNewUser(BaseRequest request, string userName, string password, string regexUserName, string regexPassword,
        params (bool Required, object Value)[] required)
    {
        // The checks run in order and stop at the first hit, so the branch lookup for a duplicate
        // runs only after both patterns pass. A blank user name counts as missing even when it is
        // not flagged as required.
        EBaseMessageStatusCode? code = string.IsNullOrWhiteSpace(userName) || UserStore.LacksRequired(required) ? EBaseMessageStatusCode.IncompleteInformation
            : UserStore.Breaks(regexUserName, userName) ? EBaseMessageStatusCode.UsernameIsNotValid
            : UserStore.Breaks(regexPassword, password) ? EBaseMessageStatusCode.PasswordIsNotValid
            : UnitOfWork.UserRepository.GetUser(request.BranchId, userName) != null ? EBaseMessageStatusCode.DuplicatedRecord
            : null;
        return code == null ? null : new AddUserResponse { MessageResponse = GenerateMessageResponse(request, code.Value) };
    }

    /// <summary>
    /// Success response carrying the new UserId.
    /// </summary>
    private AddUserResponse Added(BaseRequest request, int userId) =>
        new() { UserId = userId, MessageResponse = GenerateMessageResponse(request) };

    /// <summary>
    /// A bare message response, Success unless a code is given.
    /// </summary>
    private BaseResponse Answer(BaseRequest request, EBaseMessageStatusCode code = EBaseMessageStatusCode.Success) =>
        new(GenerateMessageResponse(request, code));

    /// <summary>
    /// Null when the request has no signed-in user or that user is not found in the branch.
    /// </summary>
    private Model.Membership.User CurrentUser(BaseRequest request) =>
        request.CurrentUser == null ? null : UnitOfWork.UserRepository.GetUser(request.BranchId, request.CurrentUser.UserId);

    /// <summary>
    /// Checks in order: user exists, password non-empty, password passes UserStore.Breaks with the
    /// pattern. Only then does UserStore.SetPassword store it.
    /// </summary>
    private BaseResponse SetPassword(BaseRequest request, Model.Membership.User user, string password, string regexPassword)
    {
        if (user == null)
            return Answer(request, EBaseMessageStatusCode.RecordNotFound);
        if (string.IsNullOrEmpty(password) || UserStore.Breaks(regexPassword, password))
            return Answer(request, EBaseMessageStatusCode.PasswordIsNotValid);
        UserStore.SetPassword(UnitOfWork, user, password);
        return Answer(request);
    }

    /// <summary>
    /// Every write of the user row goes through here, so FullName always follows the names: first
    /// "Ann" and last null give "Ann".
    /// </summary>
    private void SaveUser(Model.Membership.User user, string firstName, string lastName)
    {
        user.FirstName = firstName;
        user.LastName = lastName;
        user.FullName = $"{firstName} {lastName}".Trim();
        user.UpdateDateTime = DateTime.Now;
        UnitOfWork.UserRepository.Update(user);
    }

    /// <summary>Writes the user's detail row, adding it when he has none.</summary>
    private void SaveDetail(int userId, Model.Membership.UserDetail detail)
    {
        // Keeps the stored CreateDateTime and UserDetailId so the Update hits the existing row.
        // The caller's detail object is changed in place.
        var stored = UnitOfWork.UserDetailRepository.Get("where UserId=@UserId", new { UserId = userId });
        detail.UserId = userId;
        detail.CreateDateTime = stored?.CreateDateTime ?? DateTime.Now;
        if (stored == null)
            UnitOfWork.UserDetailRepository.Add(detail);
        else
        {
            detail.UserDetailId = stored.UserDetailId;
            detail.UpdateDateTime = DateTime.Now;
            UnitOfWork.UserDetailRepository.Update(detail);
        }
    }

    /// <summary>
    /// The user's picture row, found by ProfileImageKey; null when there is none.
    /// </summary>
    private Model.Membership.UserProfile ProfileImage(int userId) =>
        UnitOfWork.UserProfileRepository.Get("where UserId=@UserId and ProfileKeyId=@ProfileKeyId", new { UserId = userId, ProfileKeyId = ProfileImageKey });

    /// <summary>
    /// Null when there is no picture row or its file name is empty. Otherwise Converter builds the
    /// address from the branch, CdnUrl and the file name.
    /// </summary>
    private string ImageUrl(UserCdnRequest request, int userId)
    {
        var image = ProfileImage(userId)?.KeyValue;
        return string.IsNullOrEmpty(image) ? null : Converter.GenerateUrlByCdnUrlAndBranchId(request.BranchId, request.CdnUrl, image);
    }

    /// <summary>
    /// A user's profile; the detail adds his biography, points, best badge and active lessons, and his e-mail when it
    /// is his own.
    /// </summary>
    private GetUserProfileResponse Profile(UserCdnRequest request, int userId, bool detail, bool own)
    {
        // Looks up the given user within the request's branch; someone outside it gets
        // RecordNotFound.
        var user = UnitOfWork.UserRepository.GetUser(request.BranchId, userId);
        if (user == null)
            return new GetUserProfileResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };

        var response = new GetUserProfileResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            UserId = user.UserId, Username = user.Username, FirstName = user.FirstName, LastName = user.LastName, DisplayName = user.DisplayName,
            ImageUrl = ImageUrl(request, user.UserId)
        };
        if (detail)
        {
            // The e-mail is filled only for the caller's own detailed profile.
            response.Email = own ? user.Email : null;
            response.Biography = user.Biography;
            // TotalPoint is 0 when the user has no point record, and BadgeTitle is null without a
            // badge. Without detail, all four extra fields stay null.
            response.TotalPoint = UnitOfWork.PointRepository.UserPoint(request.BranchId, user.UserId)?.TotalPoint ?? 0;
            response.BadgeTitle = UnitOfWork.BadgeRepository.GetBestBadge(user.UserId)?.Title;
            response.PresentedLessonCount = UnitOfWork.PresentedLessonRepository.GetUserPresentedLessonCount(request.BranchId, user.UserId);
        }
        return response;
    }
}
