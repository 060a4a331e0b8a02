using Framework.Base;
using Service.Membership.Account.Request;
using Service.Membership.Account.Response;

namespace Service.Membership.Account;

public interface IAccountService
{
    /// <summary>
    /// A login with user name and password, checked against the user's stored password or, for the LDAP login
    /// types, against the directory (a directory user new to the branch is added). A locked, inactive, long idle or
    /// expired account is refused; failed tries lock the account; where the settings ask for it a one-time code sent
    /// by e-mail is the second step.
    /// </summary>
    LoginResponse Login(LoginRequest request);
    /// <summary>A login with the code the user was given (used once).</summary>
    LoginResponse LoginByToken(LoginByTokenRequest request);
    /// <summary>A login of the user another system vouched for.</summary>
    LoginResponse LoginSSO(LoginByTokenRequest request);
    LoginResponse LoginMyTehran(LoginMyTehranRequest request);
    LoginResponse LoginMyGovernment(LoginMyGovRequest request);
    LoginResponse LoginParso(LoginParsoRequest request);
    LoginResponse LoginDonap(LoginDonapRequest request);
    LoginResponse LoginVeldania(LoginVeldaniaRequest request);
    LoginResponse JamSSo(JamSSoRequest request);
    /// <summary>Gives the user of the e-mail a password-recovery code (EmailIsExist), or EmailIsNotExist.</summary>
    RecoveryPasswordResponse RecoveryPassword(RecoveryPasswordRequest request);
    /// <summary>Whether the password-recovery code is valid and not expired.</summary>
    BaseResponse CheckRecovePassword(CheckRecovePasswordRequest request);
    /// <summary>Sets the password of the password-recovery code's user; the code is then used up.</summary>
    ChangePasswordResponse ChangePassword(ChangePasswordRequest request);
    /// <summary>Whether the user must change his password (he was given one to change).</summary>
    bool RequiredChangePassword(int userId, int branchId);
}
