using Data.LMS.PresentedLesson.Dto;
using Framework.Base;
using Service.LMS.PresentedLesson.Dto;
using Service.LMS.PresentedLesson.Request;
using Service.LMS.PresentedLesson.Response;
using FetchObtainablePresentedLessonListRequest = Service.LMS.PresentedLesson.Request.FetchObtainablePresentedLessonListRequest;

namespace Service.LMS.PresentedLesson;

/// <summary>
/// Presented lessons. Image names come back as addresses on the request's CdnUrl. Enrolled means holding a role on
/// the lesson (Membership.UserRole, entity type PresentedLesson).
/// </summary>
public interface IPresentedLessonService
{
    #region Learner views

    /// <summary>
    /// A page of the signed-in user's active lessons that have not ended, newest enrolment first.
    /// </summary>
    ListResponse<GetUserPresentedLessonDto> GetCurrentPresentedLessonList(GetUserPresentedLessonListServiceRequest request);

    /// <summary>
    /// A page of the signed-in user's active lessons that have ended, latest end first.
    /// </summary>
    ListResponse<GetUserPresentedLessonDto> GetPastPresentedLessonList(GetUserPresentedLessonListServiceRequest request);

    /// <summary>
    /// Up to 8 of the signed-in user's current lessons, soonest end first.
    /// </summary>
    ListResponse<GetUserPresentedLessonDto> GetPresentedLessonWidget(GetPresentedLessonWidgetRequest request);

    /// <summary>
    /// The signed-in user's tasks open in the coming seven days.
    /// </summary>
    GetWeeklyActivitiesResponse GetWeeklyActivities(GetWeeklyActivitesRequest request);

    /// <summary>
    /// A page of the signed-in user's open tasks not yet completed, and their count.
    /// </summary>
    GetCartableActivitiesResponse GetCartableActivities(FetchCartableActivitiesRequest request);

    /// <summary>
    /// GetCartableActivities for the request's UserId.
    /// </summary>
    GetIntegrationWeeklyActivitiesRespose GetIntegrationCartableActivities(FetchCartableActivitiesRequest request);

    /// <summary>
    /// Title, term, department, end date, image and description of the lesson (RecordNotFound without a department).
    /// </summary>
    ItemResponse<PresentedLessonInformationDto> GetPresentedLessonInformation(GetPresentedLessonInformationRequest request);

    /// <summary>
    /// Title, image and the signed-in user's progress, for a lesson he is enrolled in (else RecordNotFound).
    /// </summary>
    ItemResponse<GetPresentedLessonMinimalDetailDto> GetPresentedLessonMinimalDetail(GetPresentedLessonMinimalDetailRequest request);

    ListResponse<GetPresentedLessonTeacherItemDto> GetPresentedLessonTeacher(GetPresentedLessonTeacherRequest request);

    /// <summary>
    /// The lesson's scored items with the signed-in user's scores.
    /// </summary>
    ListResponse<PresentedLessonWorkbookDto> GetPresentedLessonWorkbook(GetPresentedLessonWorkbookRequest request);

    /// <summary>
    /// The lesson's visible steps, with the signed-in user's status and whether he may open each.
    /// </summary>
    ListResponse<LerningPathDto> GetLearningPath(GetLearningPathRequest request);

    /// <summary>
    /// GetLearningPath's active steps.
    /// </summary>
    ListResponse<LerningPathDto> GetSideBarLearningPath(GetSideBarLearningPathRequest request);

    /// <summary>
    /// The lesson's visible steps before enrolment; IsFree marks the samples.
    /// </summary>
    ListResponse<TakeCourseLerningPathDto> GetTakeCourseLearningPath(GetTakeCourseLearningPathRequest request);

    GetPresentedLessonProgressResponse GetPresentedLessonProgress(GetPresentedLessonProgressRequest request);

    /// <summary>
    /// A page of the branch's public learning content that has started.
    /// </summary>
    ListResponse<ContentRepositoryDto> GetContentRepository(GetContentRepositoryRequest request);

    /// <summary>
    /// A page of the lessons one can take now, without the signed-in user's own.
    /// </summary>
    ListResponse<FetchObtainablePresentedLessonListDto> FetchObtainablePresentedLessonList(FetchObtainablePresentedLessonListRequest request);

    ListResponse<SearchPresentedLessonDto> SearchPresentedLesson(SearchPresentedLessonServiceRequest request);

    /// <summary>
    /// The branch's categories in their order.
    /// </summary>
    ListResponse<Model.LMS.Category> GetCategoryList(BaseRequest request);

    CheckActivityPresentedLessonResponse CheckActivityPresentedLesson(CheckActivityPresentedLessonRequest request);

    /// <summary>
    /// The branch's active lessons with their teachers, take courses, categories, tags and departments.
    /// </summary>
    ListResponse<GetPresentedLessonListForZendavexModel> GetPresentedLessonListForZendavex(GetPresentedLessonListForZendavexRequest request);

    ListResponse<GetSelectedPresentedLessonListForZendavexModel> GetSelectedPresentedLessonListForZendavex(GetSelectedPresentedLessonListForZendavexRequest request);

    /// <summary>
    /// The user's lessons with his points, their sum and the badge it reached.
    /// </summary>
    ItemResponse<GetUserPresentedLessonListForZendavexModel> GetUserPresentedLessonListForZendavex(GetUserPresentedLessonListForZendavexRequest request);

    #endregion

    #region Management

    /// <summary>
    /// The branch's presented lessons, only the one with the code when a code is given.
    /// </summary>
    ListResponse<Model.LMS.PresentedLesson> GetPresentedLessonList(BaseRequest request, string presentedLessonCode);

    /// <summary>
    /// Adds an active lesson: DuplicatedRecord when its code is taken in the branch, RecordNotFound for an unknown term
    /// or lesson.
    /// </summary>
    AddPresentedLessonResponse AddPresentedLesson(AddPresentedLessonRequest request);

    /// <summary>
    /// AddPresentedLesson for each item.
    /// </summary>
    ListResponse<AddPresentedLessonResponse> CreatePresentedLesson(CreatePresentedLessonRequest request);

    /// <summary>
    /// AddPresentedLesson on the branch's lesson of the same code, made when there is none.
    /// </summary>
    AddPresentedLessonResponse IntegrationAddPresentedLesson(IntegrationAddPresentedLessonRequest request);

    /// <summary>
    /// AddPresentedLesson's rules on an existing lesson of the branch (RecordNotFound when there is none).
    /// </summary>
    BaseResponse UpdatePresentedLesson(UpdatePresentedLessonRequest request);

    BaseResponse UpdateJamPresentedLesson(UpdateJamPresentedLessonRequest request);

    BaseResponse UpdatePresentedLessonById(UpdatePresentedLessonByIdRequest request);

    BaseResponse ChangePresentedLessonActiveStatus(ChangePresentedLessonActiveStatusRequest request);

    /// <summary>
    /// Deletes the lesson with its department links and user roles.
    /// </summary>
    BaseResponse DeletePresentedLesson(DeletePresentedLessonRequest request);

    /// <summary>
    /// Gives each user (by user name) his role on the lesson with the code, one result each, as AddUserRole does.
    /// </summary>
    ListResponse<AddUserToPresentedLessonResponse> AddUserToPresentedLesson(AddUserToPresentedLessonRequest request);

    /// <summary>
    /// The users of the lesson with the code, their roles and progress.
    /// </summary>
    ListResponse<PresentedLessonUserInfoDto> GetAllPresentedLessonUserInfo(GetAllPresentedLessonUserInfoRequest request);

    #endregion
}
