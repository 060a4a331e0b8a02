using Data.LMS.PresentedLesson.Dto;
using Data.Membership.User.Dtos;
using Framework.Base;
using Service.Membership.User.Dto;
using Service.Membership.User.Request;
using Service.Membership.User.Response;

namespace Service.Membership.User;

public interface IUserService
{
    /// <summary>The branch's users whose user name, first or last name holds the text, by user name.</summary>
    ListResponse<UserListItemDto> GetUserList(GetUserListRequest request);
    /// <summary>
    /// An administrator adds a user to the branch with a password, role, departments and names; the user name must
    /// be new in the branch and match the settings' patterns, and the fields the settings require must be given.
    /// </summary>
    AddUserResponse AddUser(AddUserServiceRequest request);
    /// <summary>A user registers himself; an e-mail tells him he is registered.</summary>
    AddUserResponse AddUserByOwner(AddUserByOwnerRequest request);
    /// <summary>Another system adds a user to the branch.</summary>
    AddUserResponse IntegrationAddUser(IntegrationAddUserRequest request);
    BaseResponse UpdateUser(UpdateUserServiceRequest request);
    /// <summary>Removes the user and what he holds (roles, departments, detail, profile, branch).</summary>
    BaseResponse DeleteUser(DeleteUserRequest request);
    BaseResponse ChangeUserActiveStatus(ChangeUserActiveStatusRequest request);
    BaseResponse UpdateJamUser(UpdateJamUserRequest request);
    BaseResponse UpdateUserPassword(UpdateUserPasswordRequest request);
    /// <summary>The signed-in user changes his password, giving the old one.</summary>
    BaseResponse ChangePassword(ResetPasswordRequest request);
    /// <summary>The id of the branch's user of that name; 0 when there is none.</summary>
    int GetUserId(string userName, int branchId);
    /// <summary>File name of the user's profile picture; empty when he has none.</summary>
    string GetUserImageUrl(CurrentUserModel currentUser);
    BaseResponse UpdateUserImageUrl(UpdateUserImageUrlRequest request);
    BaseResponse DeleteUserImageUrl(UpdateUserImageUrlRequest request);
    GetUserProfileResponse GetUserProfile(GetUserProfileRequest request);
    GetUserProfileResponse GetUserProfileDetail(GetUserProfileDetailRequest request);
    GetUserProfileResponse GetOtherUserProfile(GetOtherUserProfileRequest request);
    GetUserInformationResponse GetUserInformation(GetUserInformationRequest request);
    BaseResponse UpdateUserInformation(UpdateUserInformationRequest request);
    BaseResponse UpdateBiography(UpdateBiographyRequest request);
    ListResponse<GetTeacherListDto> GetTeacherList(BaseRequest request);
    /// <summary>The signed-in user's lessons with his progress, scores and payment.</summary>
    ListResponse<GetUserEducationStatisticsDto> GetUserEducationStatistics(BaseRequest request);
    /// <summary>Whether the signed-in user lacks a field the settings require, or is not confirmed yet.</summary>
    CheckCompleteInformationResponse CheckCompleteInformation(CheckCompleteInformationRequest request);
}
