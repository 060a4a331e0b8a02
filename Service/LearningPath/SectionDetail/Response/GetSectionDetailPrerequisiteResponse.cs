using Data.LearningPath.SectionDetail.Dto;
using Framework.Base;

namespace Service.LearningPath.SectionDetail.Response;

public class GetSectionDetailPrerequisiteResponse : BaseResponse
{
    public List<ActivityDto> Items { get; set; }
}
