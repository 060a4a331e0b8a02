/*
 * Adds the survey and its question items; both stay null unless the lookup succeeds.
 */
using Data.Survey.Survey.Dto;
using Service.Survey.Survey.Dto;

namespace Service.Survey.Survey.Response;

public class GetSurveyQuestionResponse : StartSurveyResponse
{
    public CustomSurveyDto Survey { get; set; }
    public List<SurveyQuestionItem> Items { get; set; }
}
