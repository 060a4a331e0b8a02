/*
 * Request to delete a post, naming the topic and presented lesson it must belong to.
 */
using Framework.Base;

namespace Service.Forum.Post.Request;

public class DeletePostRequest : BaseServiceRequest
{
    public DeletePostRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PostId { get; set; }
    public int PresentedLessonId { get; set; }
    public int TopicId { get; set; }
}
