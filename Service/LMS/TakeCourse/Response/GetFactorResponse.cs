/*
 * The fields are filled only when the offering is found; otherwise only MessageResponse is set,
 * carrying RecordNotFound.
 */
using Data.LMS.TakeCourse.Dto;
using Framework.Base;

namespace Service.LMS.TakeCourse.Response;

public class GetFactorResponse : BaseResponse
{
    public int TakeCourseId { get; set; }
    public string TakeCourseTitle { get; set; }
    public GetTakeCourseInfoDto Factor { get; set; }
}
