using Framework.Base;

namespace Service.Exam.Exam.Request;

/// <summary>
/// A self exam the user makes on a presented lesson: QuestionCount questions drawn from the lesson's questions open to
/// self estimation, Duration minutes from now.
/// </summary>
public class AddSelfExamRequest : BaseServiceRequest
{
    public AddSelfExamRequest()
    {
    }

    public AddSelfExamRequest(BaseRequest baseRequest, AddSelfExamRequest request) : base(baseRequest)
    {
        Title = request.Title;
        PresentedLessonId = request.PresentedLessonId;
        Duration = request.Duration;
        ExamDisplayType = request.ExamDisplayType;
        IsRandomQuestionDisplay = request.IsRandomQuestionDisplay;
        IsRandomAnswerDisplay = request.IsRandomAnswerDisplay;
        QuestionCount = request.QuestionCount;
    }

    public string Title { get; set; }
    public int PresentedLessonId { get; set; }
    public int Duration { get; set; }
    public int ExamDisplayType { get; set; }
    public bool IsRandomQuestionDisplay { get; set; }
    public bool IsRandomAnswerDisplay { get; set; }
    public int QuestionCount { get; set; }
}
