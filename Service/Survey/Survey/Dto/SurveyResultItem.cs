namespace Service.Survey.Survey.Dto;

/// <summary>
/// A question and how many users chose each of its choices.
/// </summary>
public class SurveyResultItem
{
    public int SurveyQuestionId { get; set; }
    public string Title { get; set; }
    public List<SurveyResultChoice> Choices { get; set; }
}

public class SurveyResultChoice
{
    public int MatrixSurveyChoiceId { get; set; }
    public string Title { get; set; }
    public int AnswerCount { get; set; }
}
