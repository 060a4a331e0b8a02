/*
 * Answers the classroom requests of a signed-in user from the Bralenex tables. The list calls pass
 * branch, user and paging or lesson to the Bralenex repository and go through ListResponse. The
 * single-session reads turn a missing row into RecordNotFound. The activity call writes the user's
 * status row and then reads the room's address through the session's BralenexId.
 */
using Data.Bralenex.Bralenex.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.Bralenex;
using Service.Citra.Citra.Dtos;
using Service.Citra.Citra.Request;
using Service.Citra.Citra.Response;

namespace Service.Citra.Citra;

public class CitraService : BaseService, ICitraService
{
    public CitraService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// The widget asks the repository for a fixed 10 rows; CollectionHelper plays no part here.
    /// </summary>
    public ListResponse<BralenexWidgetItemDto> GetCitraWidget(GetCitraWidgetRequest request) =>
        ListResponse(request, UnitOfWork.BralenexRepository.GetBralenexWidget(request.BranchId, request.CurrentUser.UserId, 10));

    public ListResponse<BralenexWidgetItemDto> GetCurrentCitraList(GetCitraWidgetRequest request) =>
        ListResponse(request, UnitOfWork.BralenexRepository.GetCurrentBralenexList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    public ListResponse<BralenexWidgetItemDto> GetPastCitraList(GetCitraWidgetRequest request) =>
        ListResponse(request, UnitOfWork.BralenexRepository.GetPastBralenexList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    /// <summary>
    /// Passes the request's PresentedLessonId in place of paging.
    /// </summary>
    public ListResponse<BralenexWidgetItemDto> GetPresentedLessonRecordRoom(GetCitraWidgetRequest request) =>
        ListResponse(request, UnitOfWork.BralenexRepository.GetPresentedLessonRecordRoom(request.BranchId, request.CurrentUser.UserId, request.PresentedLessonId));

    public GetCitraResponse GetCitraWithSectionDetailCitraSession(GetCitraRequest request)
    {
        var citra = UnitOfWork.BralenexRepository.GetBralenexDetail(request.BranchId, request.SectionDetailCitraSessionId, request.CurrentUser.UserId);
        // A session that exists but belongs to another presented lesson is reported as
        // RecordNotFound, the same as a missing one.
        return citra == null || citra.PresentedLessonId != request.PresentedLessonId
            ? new GetCitraResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) }
            : new GetCitraResponse { MessageResponse = GenerateMessageResponse(request), Citra = citra };
    }

    public GetSessionRecordedRoomResponse GetSessionRecordedRoom(GetSessionRecordedRoomRequest request)
    {
        // The session is looked up by session id and user alone; the request's branch and
        // PresentedLessonId are not passed.
        var session = UnitOfWork.BralenexRepository.GetSessionRecordedRoom(request.sectionDetailCitraSessionId, request.CurrentUser.UserId);
        // On RecordNotFound the session is an empty DTO rather than null, so readers of
        // CitraSession need no null check.
        return new GetSessionRecordedRoomResponse
        {
            MessageResponse = GenerateMessageResponse(request, session == null ? EBaseMessageStatusCode.RecordNotFound : EBaseMessageStatusCode.Success),
            CitraSession = session ?? new BralenexWidgetItemDto()
        };
    }

    public GetDepartmentCitraResponse GetDepartmentCitraSettingByDepartmentId(GetDepartmentCitraRequest request)
    {
        // The lesson's departments come from PresentedLessonDepartment; when more than one of them
        // has a setting, the first row returned is used.
        var departmentCitra = UnitOfWork.DepartmentBralenexRepository.GetList(
            "where DepartmentId in (select DepartmentId from [Department].[PresentedLessonDepartment] where PresentedLessonId=@PresentedLessonId)",
            new { request.PresentedLessonId }).FirstOrDefault();
        // Only the account name, the password and the server address are copied from the row.
        return new GetDepartmentCitraResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            DepartmentCitra = departmentCitra == null ? null : new DepartmentCitraDto
            {
                UserName = departmentCitra.UserName, Password = departmentCitra.Password, ServiceUrl = departmentCitra.ServiceUrl
            }
        };
    }

    public GetCitraResponse CreateSectionDetailCitraActivityStatus(CreateSectionDetailCitraActivityStatusRequest request)
    {
        var repository = UnitOfWork.SectionDetailBralenexActivityStatusRepository;
        // The database column is SectionDetailBralenexSessionId, and it is filled from the
        // request's SectionDetailCitraSessionId.
        var activityStatus = repository.Get("where SectionDetailBralenexSessionId=@SectionDetailCitraSessionId and UserId=@UserId",
            new { request.SectionDetailCitraSessionId, request.CurrentUser.UserId });
        // The first visit adds a row marked viewed, with the requested status.
        if (activityStatus == null)
        {
            repository.Add(new SectionDetailBralenexActivityStatus
            {
                SectionDetailBralenexSessionId = request.SectionDetailCitraSessionId, UserId = request.CurrentUser.UserId,
                Status = (int)request.Status, IsViewed = true, CreateDateTime = DateTime.Now
            });
        }
        else if (activityStatus.Status < (int)request.Status)
        {
            // Status only rises: with 2 stored, a request of 3 is written and a request of 1 is
            // ignored, so the enum's numeric order is the order of progress.
            activityStatus.Status = (int)request.Status;
            activityStatus.UpdateDateTime = DateTime.Now;
            repository.Update(activityStatus);
        }

        // The room's address is read after the write and returned whether or not anything changed.
        var session = UnitOfWork.SectionDetailBralenexSessionRepository.Get(request.SectionDetailCitraSessionId);
        return new GetCitraResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            CitraUrl = UnitOfWork.BralenexRepository.Get(session.BralenexId).Url
        };
    }

    /// <summary>
    /// Materializes the rows once with ToList and replaces a null sequence with an empty list.
    /// </summary>
    private ListResponse<BralenexWidgetItemDto> ListResponse(BaseRequest request, IEnumerable<BralenexWidgetItemDto> items) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = items?.ToList() ?? new List<BralenexWidgetItemDto>()
    };
}
