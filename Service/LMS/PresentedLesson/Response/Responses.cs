using Data.LMS.PresentedLesson.Dto;
using Framework.Base;

namespace Service.LMS.PresentedLesson.Response;

public class GetWeeklyActivitiesResponse : BaseResponse
{
    public List<WeeklyActivityDto> WeeklyActivities { get; set; }
}

/// <summary>
/// A page of the cartable and the count of all its tasks.
/// </summary>
public class GetCartableActivitiesResponse : ListResponse<WeeklyActivityDto>
{
    public int TotalCount { get; set; }
}

/// <summary>
/// The cartable another system asks for a user; UserToken and UserName, set by the caller, let that user sign in
/// by SSO.
/// </summary>
public class GetIntegrationWeeklyActivitiesRespose : GetCartableActivitiesResponse
{
    public Guid UserToken { get; set; }
    public string UserName { get; set; }
}

/// <summary>
/// The signed-in user's progress in the lesson (0 without a row), his last score and final score, and the score
/// weight of the lesson (its activities' scores added up; null when it has none).
/// </summary>
public class GetPresentedLessonProgressResponse : BaseResponse
{
    public float Progress { get; set; }
    public float? Score { get; set; }
    public float? FinalScore { get; set; }
    public int? ScoreWeight { get; set; }
}

/// <summary>
/// Whether the signed-in user was present in one of the lesson's live classes (entered or completed it).
/// </summary>
public class CheckActivityPresentedLessonResponse : BaseResponse
{
    public bool IsPresent { get; set; }
}

public class AddPresentedLessonResponse : BaseResponse
{
    public int PresentedLessonId { get; set; }
    public string PresentedLessonCode { get; set; }
}

/// <summary>
/// The result for one user of AddUserToPresentedLessons.
/// </summary>
public class AddUserToPresentedLessonResponse : BaseResponse
{
    public string Username { get; set; }
}
