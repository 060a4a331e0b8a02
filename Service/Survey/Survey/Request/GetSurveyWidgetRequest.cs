/*
 * Carries paging and sorting for the current and past survey lists; the widget call ignores it.
 */
using Framework.Base;
using Framework.Helper;

namespace Service.Survey.Survey.Request;

public class GetSurveyWidgetRequest : BaseServiceRequest
{
    public GetSurveyWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public CollectionHelper CollectionHelper { get; set; }
}
