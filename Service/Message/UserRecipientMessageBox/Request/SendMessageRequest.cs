using Framework.Base;

namespace Service.Message.UserRecipientMessageBox.Request;

/// <summary>
/// Also the body of MessageController.SendMessage. A message on a presented lesson (EntityType 2, EntityId the
/// lesson) goes to all of the lesson's users; any other goes to RecipientUserId, a user of the branch. ParentId
/// makes it a reply.
/// </summary>
public class SendMessageRequest : BaseServiceRequest
{
    public SendMessageRequest()
    {
    }

    public SendMessageRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int EntityType { get; set; }
    public int EntityId { get; set; }
    public int? RecipientUserId { get; set; }
    public List<int> AttachmentFileIds { get; set; }
    public int? ParentId { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
}
