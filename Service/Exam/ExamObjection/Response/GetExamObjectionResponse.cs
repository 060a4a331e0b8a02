using Framework.Base;
using Service.Exam.ExamObjection.Dto;

namespace Service.Exam.ExamObjection.Response;

public class GetExamObjectionResponse : BaseResponse
{
    public List<ExamObjectionItemDto> Items { get; set; }
}
