using Data.Survey.Survey.Dto;
using Framework.Base;

namespace Service.Survey.Survey.Response;

public class GetSurveyListResponse : BaseResponse
{
    public List<SurveyWidgetDto> Items { get; set; }
}
