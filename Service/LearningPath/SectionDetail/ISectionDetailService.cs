using Service.LearningPath.SectionDetail.Request;
using Data.LearningPath.SectionDetail.Dto;

namespace Service.LearningPath.SectionDetail;

public interface ISectionDetailService
{
    /// <summary>
    /// The activities a step of the lesson's learning path requires first, each with the signed-in user's entrance
    /// status (null when not entered).
    /// </summary>
    ListResponse<ActivityDto> GetSectionDetailPrerequisite(GetSectionDetailPrerequisiteRequest request);
}
