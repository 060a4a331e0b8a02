using Framework.Base;

namespace Service.Exam.Exam.Response;

public class AddSelfExamResponse : BaseResponse
{
    public int ExamId { get; set; }
}
