using Data.Skyroom.Skyroom.Dtos;
using Framework.Enums;

namespace Service.SkyRoom.SkyRoom.Dtos;

/// <summary>
/// A session and its room, with the user's role in the room (SkyroomParticipant) and the login link the Api gets
/// from Skyroom.
/// </summary>
public class SkyroomDetailDto : SkyRoomWidgetItemDto
{
    public ESkyroomRoleType SkyroomRoleType { get; set; }
    public string SkyroomLoginUrl { get; set; }
}
