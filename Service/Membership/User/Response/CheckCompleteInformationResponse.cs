using Framework.Base;

namespace Service.Membership.User.Response;

/// <summary>
/// Success, IncompleteInformation (a field the settings require is empty) or UserNotConfirmed.
/// </summary>
public class CheckCompleteInformationResponse : BaseResponse
{
}
