namespace Service.Survey.Survey.Dto;

/// <summary>
/// The choice the user picks for a question.
/// </summary>
public class SurveyAnswerItem
{
    public int SurveyQuestionId { get; set; }
    public int MatrixSurveyChoiceId { get; set; }
}
