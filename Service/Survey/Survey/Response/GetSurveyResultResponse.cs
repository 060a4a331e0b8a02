using Framework.Base;
using Service.Survey.Survey.Dto;

namespace Service.Survey.Survey.Response;

public class GetSurveyResultResponse : BaseResponse
{
    /// <summary>
    /// How many users have answered.
    /// </summary>
    public int ParticipantCount { get; set; }

    /// <summary>
    /// Null when the user may not see the result.
    /// </summary>
    public List<SurveyResultItem> Items { get; set; }
}
