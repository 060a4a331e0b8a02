/*
 * Names the learning-path step and the presented lesson whose prerequisites are asked for. The
 * user comes from the base request.
 */
using Framework.Base;

namespace Service.LearningPath.SectionDetail.Request;

public class GetSectionDetailPrerequisiteRequest : BaseServiceRequest
{
    public GetSectionDetailPrerequisiteRequest(BaseRequest baseRequest) : base(baseRequest)
    {
    }

    public int PresentedLessonId { get; set; }
    public int SectionDetailId { get; set; }
}
