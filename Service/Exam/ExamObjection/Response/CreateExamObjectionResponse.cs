using Framework.Base;

namespace Service.Exam.ExamObjection.Response;

public class CreateExamObjectionResponse : BaseResponse
{
    public int ExamObjectionId { get; set; }
}
