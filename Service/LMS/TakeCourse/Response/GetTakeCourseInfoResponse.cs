using Data.LMS.TakeCourse.Dto;
using Framework.Base;

namespace Service.LMS.TakeCourse.Response;

public class GetTakeCourseInfoResponse : BaseResponse
{
    public GetTakeCourseInfoDto TakeCourseInfo { get; set; }
    /// <summary>
    /// The offerings open to join.
    /// </summary>
    public List<TakeCourseDto> Items { get; set; }
}
