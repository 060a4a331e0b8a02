using Framework.Base;
using Service.Exam.Exam.Dto;

namespace Service.Exam.Exam.Response;

public class GetSelfExamQuestionListResponse : BaseResponse
{
    public List<SelfExamQuestionDto> Items { get; set; }
}
