namespace Framework.Enums;

/// <summary>
/// The box a message is opened from (MessageController.GetMessageDetail); numbers as EMessageCategory.
/// </summary>
public enum EMessageType
{
    Sent = 1,
    Received = 2,
    Archived = 3,
}
