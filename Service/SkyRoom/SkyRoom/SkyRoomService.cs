/*
 * Answers the Skyroom calls for the current user in the request's branch. The three lists come
 * straight from the repository through ListResponse. The detail joins a session row with the
 * user's participant role, and the department lookup returns the server account of one of the
 * lesson's departments. The status write keeps one row per session and user. Every response
 * carries the message GenerateMessageResponse builds from the request.
 */
using Data.Skyroom.Skyroom.Dtos;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model.Skyroom;
using Service.SkyRoom.SkyRoom.Dtos;
using Service.SkyRoom.SkyRoom.Request;
using Service.SkyRoom.SkyRoom.Response;

namespace Service.SkyRoom.SkyRoom;

public class SkyRoomService : BaseService, ISkyRoomService
{
    public SkyRoomService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// The lists are filtered by BranchId and the current user's id; only the current and past
    /// lists pass the request's paging and sorting.
    /// </summary>
    public ListResponse<SkyRoomWidgetItemDto> GetSkyRoomWidget(GetSkyRoomWidgetRequest request) =>
        ListResponse(request, UnitOfWork.SkyroomRepository.GetSkyRoomWidget(request.BranchId, request.CurrentUser.UserId));

    public ListResponse<SkyRoomWidgetItemDto> GetCurrentSkyRoomList(GetSkyRoomWidgetRequest request) =>
        ListResponse(request, UnitOfWork.SkyroomRepository.GetCurrentSkyRoomList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    public ListResponse<SkyRoomWidgetItemDto> GetPastSkyRoomList(GetSkyRoomWidgetRequest request) =>
        ListResponse(request, UnitOfWork.SkyroomRepository.GetPastSkyRoomList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    public GetSkyroomDetailResponse GetSkyroomDetail(GetSkyroomDetailRequest request)
    {
        var item = UnitOfWork.SkyroomRepository.GetSkyroomDetail(request.BranchId, request.SectionDetailSkyroomSessionId, request.CurrentUser.UserId);
        // A session belonging to another presented lesson gets the same RecordNotFound as a
        // missing one.
        if (item == null || item.PresentedLessonId != request.PresentedLessonId)
        {
            return new GetSkyroomDetailResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound) };
        }

        // The role comes from the user's participant row for the session's room, looked up by room
        // and user rather than by session.
        var participant = UnitOfWork.SkyroomParticipantRepository.Get("where SkyroomId=@SkyroomId and UserId=@UserId",
            new { SkyroomId = item.SkyRoomId, request.CurrentUser.UserId });
        var skyroom = new SkyroomDetailDto { SkyroomRoleType = (ESkyroomRoleType)participant.SkyroomRoleType };
        // Copies every public property of SkyRoomWidgetItemDto from the row by reflection; the
        // role and login link are declared only on the derived type, so the role set above is kept
        // and the login link stays unset.
        foreach (var property in typeof(SkyRoomWidgetItemDto).GetProperties())
        {
            property.SetValue(skyroom, property.GetValue(item));
        }

        return new GetSkyroomDetailResponse
        {
            MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.OperationSuccess),
            Skyroom = skyroom
        };
    }

    public GetDepartmentSkyroomResponse GetDepartmentSkyroomSettingByDepartmentId(GetDepartmentSkyroomRequest request)
    {
        // Takes rows whose department is one of the lesson's departments; with several matches the
        // first returned is used, as the query has no ordering.
        var departmentSkyroom = UnitOfWork.DepartmentSkyroomRepository.GetList(
            "where DepartmentId in (select DepartmentId from [Department].[PresentedLessonDepartment] where PresentedLessonId=@PresentedLessonId)",
            new { request.PresentedLessonId }).FirstOrDefault();
        return new GetDepartmentSkyroomResponse
        {
            MessageResponse = GenerateMessageResponse(request),
            DepartmentSkyroom = departmentSkyroom == null ? null : new DepartmentSkyroomDto
            {
                UserName = departmentSkyroom.UserName, Password = departmentSkyroom.Password, ServiceUrl = departmentSkyroom.ServiceUrl
            }
        };
    }

    public BaseResponse CreateSectionDetailSkyroomActivityStatus(CreateSectionDetailSkyroomActivityStatusRequest request)
    {
        var repository = UnitOfWork.SectionDetailSkyroomActivityStatusRepository;
        var activityStatus = repository.Get("where SectionDetailSkyroomSessionId=@SectionDetailSkyroomSessionId and UserId=@UserId",
            new { request.SectionDetailSkyroomSessionId, request.CurrentUser.UserId });
        // The first call for a session and user adds the row, marked viewed, with the requested
        // status.
        if (activityStatus == null)
        {
            repository.Add(new SectionDetailSkyroomActivityStatus
            {
                SectionDetailSkyroomSessionId = request.SectionDetailSkyroomSessionId, UserId = request.CurrentUser.UserId,
                Status = (int)request.Status, IsViewed = true, CreateDateTime = DateTime.Now
            });
        }
        else if (activityStatus.Status < (int)request.Status)
        {
            // Later calls only raise the status by its int value: stored 2 with requested 1 leaves
            // the row alone, requested 3 updates it and stamps UpdateDateTime.
            activityStatus.Status = (int)request.Status;
            activityStatus.UpdateDateTime = DateTime.Now;
            repository.Update(activityStatus);
        }

        return new BaseResponse(GenerateMessageResponse(request));
    }

    /// <summary>
    /// A null repository result becomes an empty list, so Items is never null.
    /// </summary>
    private ListResponse<SkyRoomWidgetItemDto> ListResponse(BaseRequest request, IEnumerable<SkyRoomWidgetItemDto> items) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = items?.ToList() ?? new List<SkyRoomWidgetItemDto>()
    };
}
