namespace Service.LMS.PresentedLessonScore.Response;

public class GetPresentedLessonScoreResponse : ListResponse<ActivityScoreItem>
{
    public int PresentedLessonId { get; set; }
    /// <summary>
    /// Null while the user has no score.
    /// </summary>
    public float? Score { get; set; }
    public float? FinalScore { get; set; }
    public float? PassScore { get; set; }
}

/// <summary>
/// An activity of the lesson, the most it is worth and the user's points (null while not scored).
/// </summary>
public class ActivityScoreItem
{
    public int PresentedLessonActivityId { get; set; }
    public string Title { get; set; }
    public float MaxScore { get; set; }
    public float? Score { get; set; }
}
