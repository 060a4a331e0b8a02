using Model.Survey;

namespace Service.Survey.Survey.Dto;

/// <summary>
/// A question with its choices (the survey's choices for every question and its own) and the user's choice, if any.
/// </summary>
public class SurveyQuestionItem
{
    public int SurveyQuestionId { get; set; }
    public string Title { get; set; }
    public List<MatrixSurveyChoice> Choices { get; set; }
    public int? MatrixSurveyChoiceId { get; set; }
}
