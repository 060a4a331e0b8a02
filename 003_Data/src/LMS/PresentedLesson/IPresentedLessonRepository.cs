/*
 * Presented lesson repository contract that gathers the lesson queries: Zendavex-facing lists, a
 * user's current and past lessons with search and paging, weekly and cartable activities, learning
 * paths, workbooks, teacher and information lookups, content repository search, statistics and
 * counts. Most methods scope results by branch id and user id, and some take a single request
 * object instead of loose parameters.
 */
using Data.LMS.PresentedLesson.Dto;
using Data.Repository;
using Framework.Helper;

namespace Data.LMS.PresentedLesson;

public interface IPresentedLessonRepository : IGenericRepository<Model.LMS.PresentedLesson, int>
{
    List<GetPresentedLessonListForZendavexModel> GetPresentedLessonListForZendavex(int branchId);

    List<GetSelectedPresentedLessonListForZendavexModel>
        GetSelectedPresentedLessonListForZendavex(int branchId, int rowCount);

    GetUserPresentedLessonListForZendavexModel GetUserPresentedLessonListForZendavex(int branchId, string userName);

    /// <summary>
    /// Paging comes through pageSize and pageNumber, alongside a free-text search.
    /// </summary>
    List<GetUserPresentedLessonDto> GetCurrentPresentedLessonList(int branchId, int userId, string search, int pageSize,
        int pageNumber);

    List<WeeklyActivityDto> GetWeeklyActivities(int branchId, int userId);
    IEnumerable<GetPresentedLessonTeacherItemDto> GetPresentedLessonTeacher(int presentedLessonId);

    List<PresentedLessonWorkbookDto>
        GetPresentedLessonWorkbook(int branchId, int userId, int presentedLessonId);

    PresentedLessonInformationDto GetPresentedLessonInformation(int presentedLessonId);

    List<GetUserPresentedLessonDto> GetPresentedLessonWidget(int branchId, int userId);
    List<LerningPathDto> GetLearningPath(int branchId, int presentedLessonId, int userId);
    List<LerningPathDto> GetSideBarLearningPath(int branchId, int presentedLessonId, int userId);
    List<TakeCourseLerningPathDto> GetTakeCourseLearningPath(int presentedLessonId);

    List<GetUserPresentedLessonDto> GetPastPresentedLessonList(int branchId, int userId, string search, int pageSize,
        int pageNumber);

    List<ContentRepositoryDto> GetContentRepository(int branchId, string search,   int pageSize, int pageNumber);
    List<GetUserEducationStatisticsDto> GetUserEducationStatistics(int branchId, int userId);
    /// <summary>
    /// Gives a yes or no answer for one user in one presented lesson.
    /// </summary>
    bool CheckPresence(int branchId, int userId, int presentedLessonId);
    List<FetchObtainablePresentedLessonListDto> FetchObtainablePresentedLessonList(FetchObtainablePresentedLessonListRequest request);
    GetPresentedLessonMinimalDetailDto GetPresentedLessonMinimalDetail(int branchId, int userId, int presentedLessonId);
    List<SearchPresentedLessonDto> SearchPresentedLesson(SearchPresentedLessonRequest request);
    int GetUserPresentedLessonCount(int branchId,int userId);
    List<WeeklyActivityDto> GetCartableActivities(int branchId, int userId, CollectionHelper collectionHelper);
    /// <summary>
    /// Unlike most methods here, this one takes the user id before the branch id, so callers must
    /// pass the arguments in that order.
    /// </summary>
    int GetCartableActivityCount(int userUserId, int branchId);
    /// <summary>
    /// Returns a nullable status value for the lesson.
    /// </summary>
    int? GetPresentedLessonSatus(int presentedLessonId);

}
