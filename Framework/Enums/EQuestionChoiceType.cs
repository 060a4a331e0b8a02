// Database number: Descriptive 16, as 006 QuestionChoiceType.
namespace Framework.Enums;

/// <summary>
/// Kind of exam question.
/// </summary>
public enum EQuestionChoiceType
{
    Descriptive = 16,
}
