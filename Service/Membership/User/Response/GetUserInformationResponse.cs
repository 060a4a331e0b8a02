/*
 * Holds the signed-in user's information, with English names taken from translations, and the
 * picture's CDN address, or null when there is no picture.
 */
using Framework.Base;
using Service.Membership.User.Dto;

namespace Service.Membership.User.Response;

public class GetUserInformationResponse : BaseResponse
{
    public UserInformationDto UserInformation { get; set; }
    public string ImageUrl { get; set; }
}
