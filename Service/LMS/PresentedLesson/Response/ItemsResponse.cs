using Framework.Base;

namespace Service.LMS.PresentedLesson.Response;

/// <summary>
/// A list of rows.
/// </summary>
public class ItemsResponse<T> : BaseResponse
{
    public List<T> Items { get; set; } = new();
}

/// <summary>
/// One row; null, with NOT_FOUND, when there is none.
/// </summary>
public class ItemResponse<T> : BaseResponse
{
    public T Item { get; set; }
}
