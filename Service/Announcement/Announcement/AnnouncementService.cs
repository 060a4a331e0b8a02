/*
 * Returns the branch's announcements for the signed-in user from the repository query, together
 * with the request's message response.
 */
using Data.UnitOfWork;
using Service.Announcement.Announcement.Request;

namespace Service.Announcement.Announcement;

public class AnnouncementService : BaseService, IAnnouncementService
{
    public AnnouncementService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// A null result becomes an empty list, so Items is never null; CurrentUser must be set.
    /// </summary>
    public ListResponse<Model.Announcement.Announcement> GetUserAnnouncement(GetUserAnnouncementRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.AnnouncementRepository.GetUserAnnouncement(request.BranchId, request.CurrentUser.UserId)?.ToList() ?? new()
    };
}
