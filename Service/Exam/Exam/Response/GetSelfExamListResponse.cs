using Data.Exam.Exam.Dtos;
using Framework.Base;

namespace Service.Exam.Exam.Response;

public class GetSelfExamListResponse : BaseResponse
{
    public List<GetSelfExamDto> Items { get; set; }
}
