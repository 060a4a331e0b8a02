namespace Service.QA.UserQuestion.Request;

/// <summary>
/// The body of UserQuestionController's Create (QuestionText), Update (both) and Delete (UserQuestionId).
/// </summary>
public class CreateUserQuestionDto
{
    public string QuestionText { get; set; }
    public int? UserQuestionId { get; set; }
}
