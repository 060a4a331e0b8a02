using Framework.Base;
using Framework.Enums;
using Framework.Helper;

namespace Service.LMS.PresentedLesson.Request;

/// <summary>
/// A page of the signed-in user's current or past lessons, searched by lesson, term, code or teacher.
/// </summary>
public class GetUserPresentedLessonListServiceRequest : BaseServiceRequest
{
    public GetUserPresentedLessonListServiceRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PageNumber { get; set; }
    public int PageSize { get; set; }
    public string Search { get; set; }
    /// <summary>
    /// The CDN the lessons' images are served from (setting RepositoryCdnUrl).
    /// </summary>
    public string CdnUrl { get; set; }
}

public class GetContentRepositoryRequest : GetUserPresentedLessonListServiceRequest
{
    public GetContentRepositoryRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

public class GetPresentedLessonWidgetRequest : BaseServiceRequest
{
    public GetPresentedLessonWidgetRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public string CdnUrl { get; set; }
}

public class GetWeeklyActivitesRequest : BaseServiceRequest
{
    public GetWeeklyActivitesRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }
}

/// <summary>
/// A page of a user's cartable: the signed-in user's, or for the integration the user UserId.
/// </summary>
public class FetchCartableActivitiesRequest : BaseServiceRequest
{
    public FetchCartableActivitiesRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public CollectionHelper CollectionHelper { get; set; }
    public int UserId { get; set; }
}

/// <summary>
/// A page (12 a page) of the lessons one can take now, by category, teachers (user ids) and price range (0: any).
/// </summary>
public class FetchObtainablePresentedLessonListRequest : BaseServiceRequest
{
    public FetchObtainablePresentedLessonListRequest()
    {
    }

    public FetchObtainablePresentedLessonListRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PageNumber { get; set; }
    public int CategoryId { get; set; }
    public List<int> TeacherList { get; set; } = new();
    public float FromPrice { get; set; }
    public float ToPrice { get; set; }
    public string CdnUrl { get; set; }
}

/// <summary>
/// The body of PresentedLessonController.SearchPresentedLesson.
/// </summary>
public class SearchPresentedLessonRequest
{
    public string SearchText { get; set; }
    public int PageNumber { get; set; }
    public string ColumnName { get; set; }
    public ESortType SortType { get; set; }
}

/// <summary>
/// A page (10 a page) of the open lessons, and the user's own (UserId, 0 for anonymous), matching the text,
/// sorted by a column of the result.
/// </summary>
public class SearchPresentedLessonServiceRequest : BaseServiceRequest
{
    public string SearchText { get; set; }
    public int UserId { get; set; }
    public int PageNumber { get; set; }
    public string ColumnName { get; set; }
    public ESortType SortType { get; set; }
    public string CdnUrl { get; set; }
}

/// <summary>
/// Zendavex's requests come as query strings that carry the branch (BranchId) themselves.
/// </summary>
public class GetPresentedLessonListForZendavexRequest : BaseServiceRequest
{
}

public class GetSelectedPresentedLessonListForZendavexRequest : BaseServiceRequest
{
    /// <summary>
    /// How many of the newest obtainable lessons.
    /// </summary>
    public int RowCount { get; set; }
}

public class GetUserPresentedLessonListForZendavexRequest : BaseServiceRequest
{
    public string UserName { get; set; }
}
