/*
 * Request to create an exam objection: the base request data plus the objection's DTO.
 */
using Framework.Base;
using Service.Exam.ExamObjection.Dto;

namespace Service.Exam.ExamObjection.Request;

public class CreateExamObjectionRequest : BaseServiceRequest
{
    public CreateExamObjectionRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public ExamObjectionDto ExamObjection { get; set; }
}
