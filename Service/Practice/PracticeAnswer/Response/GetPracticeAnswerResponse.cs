using Framework.Base;
using Service.Attachment.AttachmentFile.Dto;

namespace Service.Practice.PracticeAnswer.Response;

public class GetPracticeAnswerResponse : BaseResponse
{
    public Model.Practice.PracticeAnswer PracticeAnswer { get; set; }
    /// <summary>
    /// Its files; their addresses are below the CDN root.
    /// </summary>
    public List<AttachmentFileItem> Files { get; set; }
    public string Feedback { get; set; }
    public float? Score { get; set; }
}
