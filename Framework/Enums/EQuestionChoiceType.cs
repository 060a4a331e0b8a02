// Database numbers: MultipleChoice 1, SingleChoice 8, Descriptive 16, as 006 QuestionChoiceType.
namespace Framework.Enums;

/// <summary>
/// Kind of exam question.
/// </summary>
public enum EQuestionChoiceType
{
    MultipleChoice = 1,
    SingleChoice = 8,
    Descriptive = 16,
}
