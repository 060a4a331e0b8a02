namespace Model.Attachment;

/// <summary>
/// Status of a user on an attachment file or content (the Status column of their ActivityStatus
/// tables): Complete 3, as Framework's EActivityStatus.Completed and 006 ActivityStatus.Completed.
/// </summary>
public enum EnumStatusAttachmentActivity
{
    Complete = 3,
}
