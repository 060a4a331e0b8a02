using Data.Practice.PracticeAnswer.Dto;
using Service.Practice.PracticeAnswer.Request;
using Service.Practice.PracticeAnswer.Response;

namespace Service.Practice.PracticeAnswer;

public interface IPracticeAnswerService
{
    /// <summary>
    /// The user's answer to a practice of the presented lesson, with the files he uploaded for it: one answer, while
    /// the practice is open, files only where the practice takes them.
    /// </summary>
    RowResponse CreatePracticeAnswer(CreatePracticeAnswerRequest request);

    /// <summary>
    /// The practice's answers the teacher elected, with their authors.
    /// </summary>
    ListResponse<GetElectedPracticeAnswerItemDto> GetElectedPracticeAnswer(GetElectedPracticeAnswerRequest request);

    /// <summary>
    /// The user's answer to the practice with its files, the teacher's feedback and score.
    /// </summary>
    GetPracticeAnswerResponse GetPracticeAnswer(GetPracticeAnswerRequest request);
}
