/*
 * Serves a presented lesson's surveys to the current user. The three lists come straight from the
 * repository. The other calls first go through Find, which checks that the survey belongs to the
 * request's lesson and, for starting or answering, that it is open and not already completed
 * unless editable. Questions loads a survey's questions, choices and all users' answers together,
 * ChoicesOf narrows the choices to one question, and Result decides whether the counts are shown.
 * One SurveyActivityStatus row per survey and user tracks progress: Started on start, Completed on
 * answering.
 */
using Caldabex.LMS.Common.Enums;
using Data.Survey.Survey.Dto;
using Data.UnitOfWork;
using Framework.Enums;
using Model.Survey;
using Service.Survey.Survey.Dto;
using Service.Survey.Survey.Request;
using Service.Survey.Survey.Response;

namespace Service.Survey.Survey;

public class SurveyService : BaseService, ISurveyService
{
    public SurveyService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public ListResponse<SurveyWidgetDto> GetSurveyWidget(GetSurveyWidgetRequest request) =>
        List(request, UnitOfWork.SurveyRepository.GetSurveyWidget(request.BranchId, request.CurrentUser.UserId));

    public ListResponse<SurveyWidgetDto> GetCurrentSurveyList(GetSurveyWidgetRequest request) =>
        List(request, UnitOfWork.SurveyRepository.GetCurrentSurveyList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    public ListResponse<SurveyWidgetDto> GetPastSurveyList(GetSurveyWidgetRequest request) =>
        List(request, UnitOfWork.SurveyRepository.GetPastSurveyList(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper));

    /// <summary>
    /// A null repository list becomes an empty one; otherwise the list is passed through as is.
    /// </summary>
    private ListResponse<SurveyWidgetDto> List(GetSurveyWidgetRequest request, List<SurveyWidgetDto> items) =>
        new() { MessageResponse = GenerateMessageResponse(request), Items = items ?? new List<SurveyWidgetDto>() };

    public StartSurveyResponse StartSurvey(StartSurveyRequest request)
    {
        var status = Find(request, true, out var survey);
        // The Started row is added only when the user has none, so starting again neither
        // duplicates it nor turns a Completed row back to Started.
        if (status == EBaseMessageStatusCode.OperationSuccess && ActivityStatus(survey.SurveyId, request.CurrentUser.UserId) == null)
            UnitOfWork.SurveyActivityStatusRepository.Add(new SurveyActivityStatus
            {
                SurveyId = survey.SurveyId,
                UserId = request.CurrentUser.UserId,
                Status = (int)EActivityStatus.Started,
                IsViewed = true,
                CreateDateTime = DateTime.Now
            });
        // survey is null only when the id matches no survey, giving 0; on TimeOut,
        // DuplicatedRecord or a lesson mismatch Find has still loaded it, so its own EntityId is
        // returned.
        return new StartSurveyResponse { MessageResponse = GenerateMessageResponse(request, status), PresentedLessonId = survey?.EntityId ?? 0 };
    }

    public GetSurveyQuestionResponse GetSurveyQuestion(GetSurveyQuestionRequest request)
    {
        // Reading questions skips Find's date and completion checks, so closed and completed
        // surveys still show with the user's earlier choices.
        var status = Find(request, false, out var survey);
        var response = new GetSurveyQuestionResponse { MessageResponse = GenerateMessageResponse(request, status) };
        if (status != EBaseMessageStatusCode.OperationSuccess)
            return response;

        var (questions, choices, answers) = Questions(survey.SurveyId);
        response.PresentedLessonId = survey.EntityId;
        response.Survey = survey;
        // answers holds every user's answers, so each question takes the current user's first
        // answer, or null when he has none.
        response.Items = questions.Select(q => new SurveyQuestionItem
        {
            SurveyQuestionId = q.SurveyQuestionId,
            Title = q.Title,
            Choices = ChoicesOf(q, choices).ToList(),
            MatrixSurveyChoiceId = answers.FirstOrDefault(a => a.SurveyQuestionId == q.SurveyQuestionId && a.UserId == request.CurrentUser.UserId)
                ?.MatrixSurveyChoiceId
        }).ToList();
        return response;
    }

    public GetSurveyResultResponse QuestionAnswer(QuestionAnswerRequest request)
    {
        var status = Find(request, true, out var survey);
        if (status != EBaseMessageStatusCode.OperationSuccess)
            return new GetSurveyResultResponse { MessageResponse = GenerateMessageResponse(request, status) };

        var userId = request.CurrentUser.UserId;
        var (questions, choices, answers) = Questions(survey.SurveyId);
        var items = request.AnswerItems ?? new List<SurveyAnswerItem>();
        // Needs at least one item, no question twice, and each question in this survey with a
        // choice from ChoicesOf for it; a subset of the questions passes. Example: (q1, c5) and
        // (q1, c6) give 1 distinct question for 2 items and are refused.
        var valid = items.Count > 0 && items.Select(a => a.SurveyQuestionId).Distinct().Count() == items.Count
            && items.All(a => questions.Any(q => q.SurveyQuestionId == a.SurveyQuestionId
                && ChoicesOf(q, choices).Any(c => c.MatrixSurveyChoiceId == a.MatrixSurveyChoiceId)));
        if (!valid)
            return new GetSurveyResultResponse { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.Active_BadRequest) };

        // Answers already given are replaced (the survey is editable after answering, or Find would have refused).
        var now = DateTime.Now;
        // Deleting before adding leaves only this call's answer set for the user; all rows of the
        // call share one timestamp.
        UnitOfWork.SurveyAnswerRepository.DeleteList(answers.Where(a => a.UserId == userId));
        UnitOfWork.SurveyAnswerRepository.Add(items.Select(a => new SurveyAnswer
        {
            UserId = userId,
            SurveyQuestionId = a.SurveyQuestionId,
            MatrixSurveyChoiceId = a.MatrixSurveyChoiceId,
            CreateDateTime = now
        }));
        // A comment is stored only when the survey accepts comments and the text is not blank;
        // each such call adds another comment row.
        if (survey.AddComments && !string.IsNullOrWhiteSpace(request.Comment))
            UnitOfWork.SurveyCommentRepository.Add(new SurveyComment { SurveyId = survey.SurveyId, UserId = userId, Comment = request.Comment, CreateDateTime = now });

        // A Started row is moved to Completed, and a user who never started gets a Completed row
        // directly.
        var activityStatus = ActivityStatus(survey.SurveyId, userId);
        if (activityStatus == null)
            UnitOfWork.SurveyActivityStatusRepository.Add(new SurveyActivityStatus
            {
                SurveyId = survey.SurveyId, UserId = userId, Status = (int)EActivityStatus.Completed, IsViewed = true, CreateDateTime = now
            });
        else if (activityStatus.Status != (int)EActivityStatus.Completed)
        {
            activityStatus.Status = (int)EActivityStatus.Completed;
            activityStatus.UpdateDateTime = now;
            UnitOfWork.SurveyActivityStatusRepository.Update(activityStatus);
        }
        // A survey's Score is granted once per user; the Exist check stops re-answers of an
        // editable survey from adding a second score row.
        if (survey.Score.HasValue && !UnitOfWork.SurveyScoreRepository.Exist("where SurveyId=@SurveyId and UserId=@UserId", new { survey.SurveyId, UserId = userId }))
            UnitOfWork.SurveyScoreRepository.Add(new SurveyScore { SurveyId = survey.SurveyId, UserId = userId, Score = survey.Score.Value, CreateDateTime = now });

        // Answering reports OperationSuccess even when the result is hidden; Items is then null.
        return Result(request, survey, EBaseMessageStatusCode.OperationSuccess);
    }

    public GetSurveyResultResponse GetSurveyResult(GetSurveyResultRequest request)
    {
        var status = Find(request, false, out var survey);
        // Results need no open survey; a hidden result answers AccessDenied with the participant
        // count but no Items.
        return status == EBaseMessageStatusCode.OperationSuccess
            ? Result(request, survey, EBaseMessageStatusCode.AccessDenied)
            : new GetSurveyResultResponse { MessageResponse = GenerateMessageResponse(request, status) };
    }

    /// <summary>
    /// The survey's result, when the user may see it; else the given status.
    /// </summary>
    private GetSurveyResultResponse Result(GetSurveyResultRequest request, CustomSurveyDto survey, EBaseMessageStatusCode hiddenStatus)
    {
        var (questions, choices, answers) = Questions(survey.SurveyId);
        // Participants are the distinct users among the answers, not the answer rows.
        var participantCount = answers.Select(a => a.UserId).Distinct().Count();
        var now = DateTime.Now;
        // Names are split on commas, trimmed and compared ignoring case, so "x, Y " matches user
        // y.
        var supervisor = (request.SupervisorUsers ?? "").Split(',')
            .Any(a => a.Trim().Equals(request.CurrentUser.UserName, StringComparison.OrdinalIgnoreCase));
        // Because && binds tighter than ||, a supervisor passes on his own. Others need the survey
        // viewable to users, participantCount at least UserLimited (4 participants with
        // UserLimited 5 stays hidden), and the view type met; an unlisted type passes, and
        // AfterStartSurvay accepts a Started or Completed row.
        var viewable = supervisor || survey.IsResultViewableToUsers && participantCount >= request.UserLimited
            && (ResultViewType?)(int?)survey.ResultViewType switch
            {
                ResultViewType.AfterStartSurvay => ActivityStatus(survey.SurveyId, request.CurrentUser.UserId) != null,
                ResultViewType.AfterEndDate => survey.EndDate < now,
                ResultViewType.FromDate => survey.ResultViewDate <= now,
                _ => true
            };
        // Choices shared by every question are counted per question, since each count matches both
        // the question and the choice id.
        return new GetSurveyResultResponse
        {
            MessageResponse = GenerateMessageResponse(request, viewable ? EBaseMessageStatusCode.OperationSuccess : hiddenStatus),
            ParticipantCount = participantCount,
            Items = !viewable ? null : questions.Select(q => new SurveyResultItem
            {
                SurveyQuestionId = q.SurveyQuestionId,
                Title = q.Title,
                Choices = ChoicesOf(q, choices).Select(c => new SurveyResultChoice
                {
                    MatrixSurveyChoiceId = c.MatrixSurveyChoiceId,
                    Title = c.Title,
                    AnswerCount = answers.Count(a => a.SurveyQuestionId == q.SurveyQuestionId && a.MatrixSurveyChoiceId == c.MatrixSurveyChoiceId)
                }).ToList()
            }).ToList()
        };
    }

    /// <summary>
    /// The survey of the presented lesson: NoData when there is none. To be answered (or started) it must be open
    /// (TimeOut) and not answered by the user unless its answers may be edited (DuplicatedRecord).
    /// </summary>
    private EBaseMessageStatusCode Find(SurveyRequest request, bool toAnswer, out CustomSurveyDto survey)
    {
        survey = UnitOfWork.SurveyRepository.GetCustomSurvey(request.SurveyId);
        if (survey == null || survey.EntityId != request.PresentedLessonId)
            return EBaseMessageStatusCode.NoData;
        var now = DateTime.Now;
        // Dates are checked before completion, so a closed survey the user completed gives
        // TimeOut, not DuplicatedRecord; only a Completed row blocks, a Started one passes.
        return !toAnswer ? EBaseMessageStatusCode.OperationSuccess
            : survey.StartDate > now || survey.EndDate < now ? EBaseMessageStatusCode.TimeOut
            : !survey.EditableAfterAnswering && ActivityStatus(survey.SurveyId, request.CurrentUser.UserId)?.Status == (int)EActivityStatus.Completed
                ? EBaseMessageStatusCode.DuplicatedRecord
            : EBaseMessageStatusCode.OperationSuccess;
    }

    private SurveyActivityStatus ActivityStatus(int surveyId, int userId) =>
        UnitOfWork.SurveyActivityStatusRepository.Get("where SurveyId=@SurveyId and UserId=@UserId", new { SurveyId = surveyId, UserId = userId });

    /// <summary>
    /// The survey's questions, its choices and every user's answers to them.
    /// </summary>
    private (List<SurveyQuestion>, List<MatrixSurveyChoice>, List<SurveyAnswer>) Questions(int surveyId)
    {
        var parameters = new { SurveyId = surveyId };
        // Ordering by id fixes the order of the items in question and result responses.
        var questions = UnitOfWork.SurveyQuestionRepository.GetList("where SurveyId=@SurveyId", parameters).OrderBy(a => a.SurveyQuestionId).ToList();
        var choices = UnitOfWork.MatrixSurveyChoiceRepository.GetList("where SurveyId=@SurveyId", parameters).OrderBy(a => a.MatrixSurveyChoiceId).ToList();
        // With no questions there are no answers to fetch, so the query is skipped.
        var answers = questions.Count == 0 ? new List<SurveyAnswer>()
            : UnitOfWork.SurveyAnswerRepository.GetList("where SurveyQuestionId in @Ids", new { Ids = questions.Select(a => a.SurveyQuestionId) }).ToList();
        return (questions, choices, answers);
    }

    /// <summary>
    /// A question's choices: the survey's choices for every question (a matrix survey's) and the question's own.
    /// </summary>
    private static IEnumerable<MatrixSurveyChoice> ChoicesOf(SurveyQuestion question, IEnumerable<MatrixSurveyChoice> choices) =>
        choices.Where(c => c.SurveyQuestionId == null || c.SurveyQuestionId == question.SurveyQuestionId);
}
