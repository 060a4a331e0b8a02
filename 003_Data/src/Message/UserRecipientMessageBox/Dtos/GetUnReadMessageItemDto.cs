using Data.Message.Message.Dtos;

namespace Data.Message.UserRecipientMessageBox.Dtos;

/// <summary>
/// An unread received message with its sender.
/// </summary>
public class GetUnReadMessageItemDto : GetReplayMessageItem
{
}
