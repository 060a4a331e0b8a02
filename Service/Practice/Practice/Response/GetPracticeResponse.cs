using Framework.Base;
using Service.Attachment.AttachmentFile.Dto;

namespace Service.Practice.Practice.Response;

public class GetPracticeResponse : BaseResponse
{
    /// <summary>
    /// The practice; its Answer is empty until it may be seen.
    /// </summary>
    public Model.Practice.Practice Practice { get; set; }
    public List<AttachmentFileItem> Files { get; set; }
    /// <summary>
    /// The user's answer, null when he has sent none, and its files.
    /// </summary>
    public Model.Practice.PracticeAnswer UserAnswer { get; set; }
    public List<AttachmentFileItem> AnswerFiles { get; set; }
}
