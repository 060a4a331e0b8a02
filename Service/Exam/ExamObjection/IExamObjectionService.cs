using Service.Exam.ExamObjection.Dto;
using Service.Exam.ExamObjection.Request;

namespace Service.Exam.ExamObjection;

/// <summary>
/// Users' objections to their exam scores.
/// </summary>
public interface IExamObjectionService
{
    /// <summary>
    /// Records the user's objection to an exam of the presented lesson that takes objections, before its objection
    /// expiry date and once the user has a score in it; answers its id.
    /// </summary>
    RowResponse CreateExamObjection(CreateExamObjectionRequest request);

    /// <summary>
    /// The user's objections to the exam, oldest first, with their feedback.
    /// </summary>
    ListResponse<ExamObjectionItemDto> GetExamObjection(GetExamObjectionRequest request);
}
