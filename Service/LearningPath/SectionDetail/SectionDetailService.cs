/*
 * Returns the prerequisite activities of a learning-path step in a presented lesson for the
 * signed-in user. It passes the step id, lesson id and user id straight to the section-detail
 * repository, which does the selection, and wraps the materialized list in a list response with
 * the default message.
 */
using Data.UnitOfWork;
using Service.LearningPath.SectionDetail.Request;
using Data.LearningPath.SectionDetail.Dto;

namespace Service.LearningPath.SectionDetail;

public class SectionDetailService : BaseService, ISectionDetailService
{
    public SectionDetailService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public ListResponse<ActivityDto> GetSectionDetailPrerequisite(GetSectionDetailPrerequisiteRequest request)
    {
        return new ListResponse<ActivityDto>
        {
            MessageResponse = GenerateMessageResponse(request),
            Items = UnitOfWork.SectionDetailRepository
                .GetSectionDetailPrerequisite(request.SectionDetailId, request.PresentedLessonId, request.CurrentUser.UserId).ToList()
        };
    }
}
