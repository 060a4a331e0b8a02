using Data.LMS.TakeCourse.Dto;

namespace Service.LMS.TakeCourse.Response;

/// <summary>
/// A presented lesson as offered (TakeCourseInfo) and its offerings open to join (Items).
/// </summary>
public class GetTakeCourseInfoResponse : ListResponse<TakeCourseDto>
{
    public GetTakeCourseInfoDto TakeCourseInfo { get; set; }
}
