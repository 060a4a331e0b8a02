using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;

namespace Service.Exam.Exam.Response;

public class GetExamWidgetResponse : BaseResponse
{
    public List<ExamWidgetItemDto> Items { get; set; }
}
