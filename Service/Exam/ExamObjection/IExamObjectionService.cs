using Service.Exam.ExamObjection.Request;
using Service.Exam.ExamObjection.Response;

namespace Service.Exam.ExamObjection;

/// <summary>
/// Users' objections to their exam scores.
/// </summary>
public interface IExamObjectionService
{
    /// <summary>
    /// Records the user's objection to an exam of the presented lesson that takes objections, before its objection
    /// expiry date and once the user has a score in it.
    /// </summary>
    CreateExamObjectionResponse CreateExamObjection(CreateExamObjectionRequest request);

    /// <summary>
    /// The user's objections to the exam, oldest first, with their feedback.
    /// </summary>
    GetExamObjectionResponse GetExamObjection(GetExamObjectionRequest request);
}
