/*
 * Records that a user has closed an announcement. The announcement must be one posted on the
 * request's branch, and the user gets at most one closed row per announcement.
 */
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.Announcement.ClosedAnnouncement.Request;

namespace Service.Announcement.ClosedAnnouncement;

public class ClosedAnnouncementService : BaseService, IClosedAnnouncementService
{
    public ClosedAnnouncementService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public BaseResponse CloseAnnouncement(CloseAnnouncementRequest request)
    {
        // One anonymous object serves both as the duplicate check's parameters and as the source
        // of the new row, so the check and the row use the same key.
        var closed = new { request.AnnouncementId, request.CurrentUser.UserId };
        // An announcement that is not on this branch gives RecordNotFound, and nothing is written.
        if (!UnitOfWork.AnnouncementRepository.Exist("where AnnouncementId=@AnnouncementId and EntityType=@EntityType and EntityId=@BranchId",
                new { request.AnnouncementId, EntityType = (int)EEntityType.Branch, request.BranchId }))
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        // Closing again adds no second row and still returns Success.
        if (!UnitOfWork.ClosedAnnouncementRepository.Exist("where AnnouncementId=@AnnouncementId and UserId=@UserId", closed))
            UnitOfWork.ClosedAnnouncementRepository.Add(new Model.Announcement.ClosedAnnouncement
                { AnnouncementId = closed.AnnouncementId, UserId = closed.UserId, CreateDateTime = DateTime.Now });
        return new BaseResponse(GenerateMessageResponse(request));
    }
}
