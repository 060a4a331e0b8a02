namespace Data.Message.Message.Dtos;

/// <summary>
/// One message with its sender (the user of its UserSenderMessageBox row).
/// </summary>
public class GetReplayMessageItem
{
    public int MessageId { get; set; }
    public int? ParentId { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
    public int EntityType { get; set; }
    public int EntityId { get; set; }
    public int SenderUserId { get; set; }
    public string SenderFirstName { get; set; }
    public string SenderLastName { get; set; }
    public DateTime CreateDateTime { get; set; }
}
