using Data.Practice.Practice.Dtos;
using Service.Practice.Practice.Request;
using Service.Practice.Practice.Response;

namespace Service.Practice.Practice;

public interface IPracticeService
{
    /// <summary>
    /// Up to five open practices of the user's active presented lessons, the nearest deadline first.
    /// </summary>
    ListResponse<PracticeWidgetDto> GetPracticeWidget(GetPracticeWidgetRequest request);

    /// <summary>
    /// The practices of the user's lessons whose deadline has not passed, a page of them.
    /// </summary>
    ListResponse<PracticeWidgetDto> GetCurrentPracticeList(GetPracticeWidgetRequest request);

    /// <summary>
    /// The practices of the user's lessons whose deadline has passed, a page of them.
    /// </summary>
    ListResponse<PracticeWidgetDto> GetPastPracticeList(GetPracticeWidgetRequest request);

    /// <summary>
    /// A practice of the presented lesson with its files and the user's answer; its model answer only once the practice
    /// lets it be seen (AnswerViewType).
    /// </summary>
    GetPracticeResponse GetPractice(GetPracticeRequest request);
}
