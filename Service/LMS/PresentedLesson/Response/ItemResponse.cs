using Framework.Base;

namespace Service.LMS.PresentedLesson.Response;

/// <summary>
/// One row; null, with RecordNotFound, when there is none.
/// </summary>
public class ItemResponse<T> : BaseResponse
{
    public T Item { get; set; }
}
