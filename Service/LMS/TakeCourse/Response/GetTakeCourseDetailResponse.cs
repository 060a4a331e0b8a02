using Data.LMS.TakeCoursePrerequisite.Dto;
using Framework.Base;

namespace Service.LMS.TakeCourse.Response;

public class GetTakeCourseDetailResponse : BaseResponse
{
    public Model.LMS.TakeCourse TakeCourse { get; set; }
    public List<GetPrerequisiteByTakeCourseIdDto> Prerequisites { get; set; }
    /// <summary>
    /// Null when the offering has no capacity set.
    /// </summary>
    public int? RemainingCapacity { get; set; }
}
