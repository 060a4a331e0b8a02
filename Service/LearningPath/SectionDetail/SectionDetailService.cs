using Data.UnitOfWork;
using Service.LearningPath.SectionDetail.Request;
using Service.LearningPath.SectionDetail.Response;

namespace Service.LearningPath.SectionDetail;

public class SectionDetailService : BaseService, ISectionDetailService
{
    public SectionDetailService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public GetSectionDetailPrerequisiteResponse GetSectionDetailPrerequisite(GetSectionDetailPrerequisiteRequest request)
    {
        return new GetSectionDetailPrerequisiteResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.SectionDetailRepository
                .GetSectionDetailPrerequisite(request.SectionDetailId, request.PresentedLessonId, request.CurrentUser.UserId).ToList()
        };
    }
}
