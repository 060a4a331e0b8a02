/*
 * Runs a user's exam attempts: listing, starting, answering, finishing and scoring, resetting, and
 * showing results and answer sheets, plus self exams a user builds on a presented lesson. Attempt
 * state lives in rows keyed by exam and user: Start and Finished status rows, one clock row, a
 * score row and answer rows, with separate answer tables for fixed questions and for questions
 * drawn per user in auto exams. The expected order is StartExam, which creates the clock, then
 * QuestionAnswer calls, then EndOfExam, which adds Finished and computes the score; later steps
 * check the earlier rows through OpenAttempt or IsEnded. Responses are built through Answer, which
 * also carries the exam's presented lesson when an exam was found.
 */
using Data.Exam.Exam.Dtos;
using Data.UnitOfWork;
using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;
using Framework.Enums;
using Framework.Helper;
using Framework.Utility;
using Service.Exam.Exam.Dto;
using Service.Exam.Exam.Request;
using Service.Exam.Exam.Response;

namespace Service.Exam.Exam;

public class ExamService : BaseService, IExamService
{
    /// <summary>
    /// Filter for one user's rows in one exam; every use passes an object with ExamId and UserId,
    /// and StatusCount extends it with a status condition.
    /// </summary>
    private const string OfUser = "where ExamId=@ExamId and UserId=@UserId";

    public ExamService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    /// <summary>
    /// A null result from the repository becomes an empty list, so Items is never null here.
    /// </summary>
    public ListResponse<ExamWidgetItemDto> GetExamWidget(GetExamWidgetRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.OperationSuccessful),
        Items = UnitOfWork.ExamRepository.GetExamWidget(request.BranchId, request.CurrentUser.UserId)?.ToList() ?? new()
    };

    /// <summary>
    /// The current and past lists differ only in the repository query handed to ExamList.
    /// </summary>
    public FetchExamListResponse FetchCurrentExamList(FetchExamListServiceRequest request) =>
        ExamList(request, UnitOfWork.ExamRepository.FetchCurrentExamList);

    public FetchExamListResponse FetchPastExamList(FetchExamListServiceRequest request) =>
        ExamList(request, UnitOfWork.ExamRepository.FetchPastExamList);

    public GetExamInformationResponse GetExamInformation(GetExamInformationRequest request)
    {
        var userId = request.CurrentUser.UserId;
        var item = UnitOfWork.ExamRepository.GetExamInformation(request.ExamId, userId);
        // An inactive exam or one on another presented lesson gets the same RecordNotFound as a
        // missing one, and that answer carries no lesson id.
        if (item == null || !item.IsActive || item.PresentedLessonId != request.PresentedLessonId)
            return Answer<GetExamInformationResponse>(request, EBaseMessageStatusCode.RecordNotFound);

        var response = Answer<GetExamInformationResponse>(request, EBaseMessageStatusCode.OperationSuccessful);
        response.Item = item;
        // EnterCount counts Start rows, one for each StartExam call that got past its checks.
        response.EnterCount = StatusCount(request.ExamId, userId, EUserExamStatus.Start);
        response.IsEnded = IsEnded(request.ExamId, userId);
        return response;
    }

    public GetExamQuestionResponse GetExamQuestion(GetExamQuestionRequest request)
    {
        // FindExam gives null for a missing or inactive exam, which is answered as RecordNotFound
        // before any attempt check.
        var exam = FindExam(request.ExamId);
        if (exam == null)
            return Answer<GetExamQuestionResponse>(request, EBaseMessageStatusCode.RecordNotFound);

        // Questions are returned only while the attempt is open; otherwise only the status (not
        // started or ended, or TimeOut) comes back, without Items.
        var (statusCode, remainingTime) = OpenAttempt(exam, request.CurrentUser.UserId);
        var response = Answer<GetExamQuestionResponse>(request, statusCode, exam);
        if (statusCode == EBaseMessageStatusCode.OperationSuccessful)
        {
            response.Items = Questions(exam, request.CurrentUser.UserId, false);
            response.RemainingTime = remainingTime;
        }
        return response;
    }

    public GetExamDurationResponse StartExam(StartExamRequest request)
    {
        var exam = FindExam(request.ExamId);
        if (exam == null)
            return Answer<GetExamDurationResponse>(request, EBaseMessageStatusCode.RecordNotFound);

        var userId = request.CurrentUser.UserId;
        // now is read once, so the date checks and a new clock use the same instant.
        var now = DateTime.Now;
        var clock = Clock(exam.ExamId, userId);
        // Refused when the exam has not opened, has closed (EndDate itself counts as closed), the
        // user has finished, or the entry limit is used up; && binds tighter than ||, so the count
        // is checked only when NumberOfEnter is positive. Example: NumberOfEnter 2 with two Start
        // rows refuses a third entry; NumberOfEnter 0 sets no limit.
        if (exam.StartDate > now || exam.EndDate <= now || IsEnded(exam.ExamId, userId)
            || exam.NumberOfEnter > 0 && StatusCount(exam.ExamId, userId, EUserExamStatus.Start) >= exam.NumberOfEnter)
            return Answer<GetExamDurationResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful, exam);
        // A returning user whose clock has run out gets TimeOut; a null remaining time (no end
        // date and no limit of its own) is not 0, so it passes.
        if (clock != null && RemainingTime(exam.EndDate, clock.CreateDateTime, clock.Time) == 0)
            return Answer<GetExamDurationResponse>(request, EBaseMessageStatusCode.TimeOut, exam);

        // A Start row is added on every accepted entry, which is what the entry limit counts.
        UnitOfWork.ExamParticipantStatusRepository.AddNew(exam.ExamId, userId, EUserExamStatus.Start);
        // The clock is created only on the first entry and never moved, so entering again adds no
        // time; Time is the duration in seconds, e.g. 45 minutes gives 2700. Only this first entry
        // sets the activity status to Started.
        if (clock == null)
        {
            clock = new Model.Exam.ExamParticipantTime { ExamId = exam.ExamId, UserId = userId, Time = exam.Duration * 60, CreateDateTime = now };
            UnitOfWork.ExamParticipantTimeRepository.Add(clock);
            SetActivityStatus(exam.ExamId, userId, EActivityStatus.Started);
        }
        // For an auto exam the repository is asked to draw the user's questions; this runs on
        // every accepted entry.
        if (exam.IsAutoExam)
            UnitOfWork.UserAutoExamQuestionRepository.GenerateAutoExamQuestion(exam.ExamId, userId);
        return Duration(request, exam, clock, false);
    }

    public BaseResponse ExamReset(ExamResetRequest request)
    {
        var userId = request.CurrentUser.UserId;
        var parameters = new { request.ExamId, UserId = userId };
        // FindExam only gates on an active exam; the full Exam row is then loaded for the pass
        // score and the reset settings.
        var exam = FindExam(request.ExamId) == null ? null : UnitOfWork.ExamRepository.Get(request.ExamId);
        var score = UnitOfWork.ExamScoreRepository.Get(OfUser, parameters);
        // Without a score row there is no scored attempt to reset.
        if (exam == null || score == null)
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful);

        // Each earlier reset logged one participation, so with two logs this is the third.
        // Example: MaximumCountOfParticipantOnSuccess 3 and two logs gives 3 < 3, so no reset; a
        // null maximum sets no cap.
        var participations = 1 + UnitOfWork.ExamResetLogRepository.RecordCount(OfUser, parameters);
        // A passed attempt (score at least PassScore) uses the on-success flag and cap, any other
        // attempt the on-failure pair; a null flag counts as not allowed.
        var allowed = score.Score >= exam.PassScore
            ? exam.HasAbilityToResetOnSuccessByUser == true && participations < (exam.MaximumCountOfParticipantOnSuccess ?? int.MaxValue)
            : exam.HasAbilityToResetOnFailureByUser == true && participations < (exam.MaximumCountOfParticipantOnFailour ?? int.MaxValue);
        // Supervisors skip both the exam's rules and the request's UserLimited cap, which applies
        // only when positive. Example: UserLimited 2 with participations 3 is refused.
        if (!IsSupervisor(request) && (!allowed || request.UserLimited > 0 && participations > request.UserLimited))
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful);

        // The log keeps the score being discarded and records the user as the one who reset it.
        UnitOfWork.ExamResetLogRepository.Add(new Model.Exam.ExamResetLog
            { ExamId = exam.ExamId, UserId = userId, Score = score.Score, ResetModifierUserId = userId, CreateDateTime = DateTime.Now });
        // Score logs are removed before the score row they point to.
        UnitOfWork.ExamScoreLogRepository.DeleteList("where ExamScoreId=@ExamScoreId", new { score.ExamScoreId });
        UnitOfWork.ExamScoreRepository.Delete(score);
        // Removing the status and clock rows puts the user back to not started, so StartExam's
        // entry count and clock begin again.
        UnitOfWork.ExamParticipantStatusRepository.DeleteList(OfUser, parameters);
        UnitOfWork.ExamParticipantTimeRepository.DeleteList(OfUser, parameters);
        // Fixed-question answers are found through the exam's questions, since those answer rows
        // hold only ExamQuestionId and UserId.
        const string examAnswers = "where UserId=@UserId and ExamQuestionId in (select ExamQuestionId from Exam.ExamQuestion where ExamId=@ExamId)";
        UnitOfWork.SingleChoiceAnswerRepository.DeleteList(examAnswers, parameters);
        UnitOfWork.MultipleChoiceAnswerRepository.DeleteList(examAnswers, parameters);
        UnitOfWork.DescriptiveQuestionAnswerRepository.DeleteList(examAnswers, parameters);
        // Drawn-question answers are removed before the drawn questions they point to; the
        // activity status row is left as it is.
        const string drawnAnswers = "where UserAutoExamQuestionId in (select q.UserAutoExamQuestionId from Exam.UserAutoExamQuestion q " +
                                    "join Exam.AutoExam a on a.AutoExamId = q.AutoExamId where a.ExamId=@ExamId and q.UserId=@UserId)";
        UnitOfWork.UserAutoExamSingleChoiceAnswerRepository.DeleteList(drawnAnswers, parameters);
        UnitOfWork.UserAutoExamMultipleChoiceAnswerRepository.DeleteList(drawnAnswers, parameters);
        UnitOfWork.UserAutoExamDescriptiveQuestionAnswerRepository.DeleteList(drawnAnswers, parameters);
        UnitOfWork.UserAutoExamQuestionRepository.DeleteList(
            "where UserId=@UserId and AutoExamId in (select AutoExamId from Exam.AutoExam where ExamId=@ExamId)", parameters);
        return Answer<BaseResponse>(request, EBaseMessageStatusCode.OperationSuccessful);
    }

    /// <summary>
    /// Also works before StartExam: with no clock, the full duration counted from now is reported,
    /// capped by the end date.
    /// </summary>
    public GetExamDurationResponse GetExamDuration(GetExamDurationRequest request)
    {
        var exam = FindExam(request.ExamId);
        return exam == null
            ? Answer<GetExamDurationResponse>(request, EBaseMessageStatusCode.RecordNotFound)
            : Duration(request, exam, Clock(exam.ExamId, request.CurrentUser.UserId), IsEnded(exam.ExamId, request.CurrentUser.UserId));
    }

    public EndOfExamResponse EndOfExam(EndOfExamRequest request)
    {
        var exam = FindExam(request.ExamId);
        var userId = request.CurrentUser.UserId;
        // Finishing needs a started, unfinished attempt, so a second call is refused once the
        // first has added Finished; running out of time does not block it.
        if (exam == null || Clock(exam.ExamId, userId) == null || IsEnded(exam.ExamId, userId))
            return Answer<EndOfExamResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful, exam);

        UnitOfWork.ExamParticipantStatusRepository.AddNew(exam.ExamId, userId, EUserExamStatus.Finished);
        // The score is computed here, before it is read for the completion conditions.
        UnitOfWork.ExamScoreRepository.CalculateExamScore(exam.ExamId, userId, userId);
        // Done when every condition that asks for a percentage of the exam's score is met (taking part is met now).
        var score = Score(exam.ExamId, userId) ?? 0;
        // Example: an exam score of 20 and a condition of 60% need 12; a null percentage needs 0.
        var examScore = UnitOfWork.ExamRepository.Get(exam.ExamId).Score ?? 0;
        // With no conditions All is true, so finishing completes the step.
        if (UnitOfWork.ExamCompletionConditionRepository.GetList("where ExamId=@ExamId", new { exam.ExamId })
            .All(c => score >= examScore * (c.PercentageOfRequiredScore ?? 0) / 100))
            SetActivityStatus(exam.ExamId, userId, EActivityStatus.Completed);
        return EndInformation(request, exam, userId);
    }

    public EndOfExamResponse GetEndOfExamInofrmation(GetEndOfExamInofrmationRequest request)
    {
        var exam = FindExam(request.ExamId);
        // Results are given only once the user has finished.
        return exam == null || !IsEnded(exam.ExamId, request.CurrentUser.UserId)
            ? Answer<EndOfExamResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful, exam)
            : EndInformation(request, exam, request.CurrentUser.UserId);
    }

    public BaseResponse QuestionAnswer(QuestionAnswerRequest request)
    {
        var exam = FindExam(request.ExamId);
        if (exam == null)
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.RecordNotFound);
        var userId = request.CurrentUser.UserId;
        // Answers are accepted only while OpenAttempt reports the attempt open.
        var (statusCode, _) = OpenAttempt(exam, userId);
        if (statusCode != EBaseMessageStatusCode.OperationSuccessful)
            return Answer<BaseResponse>(request, statusCode);

        // The question's own ChoiceType decides how the answer is stored.
        var question = UnitOfWork.QuestionRepository.Get(request.QuestionId);
        var parameters = new { Id = request.ExamQuestionId, exam.ExamId, exam.AutoExamId, UserId = userId, request.QuestionId };
        // In an auto exam ExamQuestionId names the user's drawn question, which must belong to
        // this user and the exam's auto exam; otherwise it names a question of the exam. Either
        // way it must match QuestionId, so the type read above applies to it.
        var isUsersQuestion = exam.IsAutoExam
            ? UnitOfWork.UserAutoExamQuestionRepository.Exist(
                "where UserAutoExamQuestionId=@Id and AutoExamId=@AutoExamId and UserId=@UserId and QuestionId=@QuestionId", parameters)
            : UnitOfWork.ExamQuestionRepository.Exist("where ExamQuestionId=@Id and ExamId=@ExamId and QuestionId=@QuestionId", parameters);
        if (question == null || !isUsersQuestion)
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.AccessDenied);

        var type = (EQuestionChoiceType)question.ChoiceType;
        bool answered;
        if (type == EQuestionChoiceType.Descriptive)
            answered = SetDescriptiveAnswer(exam.IsAutoExam, request.ExamQuestionId, userId, request.DescriptiveAnswer,
                request.DescriptiveAnswerAttachmentFileId, exam.AnswersAreEditableAfterAnswering);
        else
        {
            // single also selects between the single- and multiple-choice answer tables in
            // ChosenChoices and SetChoices.
            var single = type == EQuestionChoiceType.SingleChoice;
            var chosen = ChosenChoices(exam.IsAutoExam, single, request.ExamQuestionId, userId);
            // A single choice replaces the answer, while a multiple choice toggles. Example:
            // chosen {4, 7} with ChoiceId 7 gives {4}; with ChoiceId 9 it gives {4, 7, 9}.
            var choices = single ? new List<int> { request.ChoiceId }
                : chosen.Contains(request.ChoiceId) ? chosen.Where(c => c != request.ChoiceId).ToList() : chosen.Append(request.ChoiceId).ToList();
            // Other question types are refused. When answers are not editable, a change may add
            // choices but never drop one. Example: single choice 4 to 5 is refused and 4 again is
            // allowed; adding to a multiple answer is allowed and removing is not.
            answered = (single || type == EQuestionChoiceType.MultipleChoice) && AreChoicesOf(single, question.QuestionId, choices)
                       && (exam.AnswersAreEditableAfterAnswering || !chosen.Except(choices).Any());
            if (answered)
                SetChoices(exam.IsAutoExam, single, request.ExamQuestionId, userId, choices);
        }
        // A refused answer stores nothing and is reported as OperationUnsuccessful.
        return Answer<BaseResponse>(request, answered ? EBaseMessageStatusCode.OperationSuccessful : EBaseMessageStatusCode.OperationUnsuccessful);
    }

    public GetExamQuestionResponse GetExamAnswer(GetExamAnswerRequest request)
    {
        var exam = FindExam(request.ExamId);
        var userId = request.CurrentUser.UserId;
        // The sheet is shown once the user has finished and from AnswerSheetViewDate on;
        // supervisors may see it before that date.
        if (exam == null || !IsEnded(exam.ExamId, userId) || !(exam.AnswerSheetViewDate <= DateTime.Now || IsSupervisor(request)))
            return Answer<GetExamQuestionResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful, exam);

        var response = Answer<GetExamQuestionResponse>(request, EBaseMessageStatusCode.OperationSuccessful, exam);
        response.Items = Questions(exam, userId, true);
        response.RemainingTime = 0;
        // The score stays hidden until ScoreViewDate, even on the sheet.
        response.Score = exam.ScoreViewDate <= DateTime.Now ? Score(exam.ExamId, userId) : null;
        return response;
    }

    public ListResponse<GetSelfExamDto> GetSelfExamList(GetSelfExamListRequest request)
    {
        var response = Answer<ListResponse<GetSelfExamDto>>(request, EBaseMessageStatusCode.OperationSuccessful);
        response.Items = UnitOfWork.ExamRepository.GetSelfExamList(request.PresentedLessonId, request.CurrentUser.UserId);
        return response;
    }

    public RowResponse AddSelfExam(AddSelfExamRequest request)
    {
        // A title, a positive duration and a positive question count are required before anything
        // is stored.
        if (string.IsNullOrWhiteSpace(request.Title) || request.Duration <= 0 || request.QuestionCount <= 0)
            return Answer<RowResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful);

        var response = Answer<RowResponse>(request, EBaseMessageStatusCode.OperationSuccessful);
        response.Id = UnitOfWork.ExamRepository.AddSelfExam(new Data.Exam.Exam.Request.AddSelfExamRequest
        {
            Title = request.Title, PresentedLessonId = request.PresentedLessonId, Duration = request.Duration,
            ExamDisplayType = request.ExamDisplayType, IsRandomQuestionDisplay = request.IsRandomQuestionDisplay,
            IsRandomAnswerDisplay = request.IsRandomAnswerDisplay, UserId = request.CurrentUser.UserId, QuestionCount = request.QuestionCount
        }) ?? 0;
        return response;
    }

    public ListResponse<SelfExamQuestionDto> GetSelfExamQuestionList(GetSelfExamQuestionListRequest request) =>
        SelfExamQuestions(request, request.CdnUrl, false);

    public GetExamDurationResponse GetSelfExamRemainingTime(GetSelfExamRemainingTimeRequest request)
    {
        var exam = FindSelfExam(request);
        if (exam == null)
            return Answer<GetExamDurationResponse>(request, EBaseMessageStatusCode.RecordNotFound);

        var response = Answer<GetExamDurationResponse>(request, EBaseMessageStatusCode.OperationSuccessful);
        response.PresentedLessonId = request.PresentedLessonId;
        response.Duration = exam.Duration ?? 0;
        // A finished self exam reports 0; otherwise the clock counts from the exam's StartDate,
        // and a zero or missing Duration gives null, meaning no limit.
        response.RemainingTime = IsEnded(exam.ExamId, request.CurrentUser.UserId) ? 0 : SelfExamRemainingTime(exam);
        return response;
    }

    public BaseResponse AnswerSelfExamQuestion(AnswerSelfExamQuestionRequest request)
    {
        var exam = FindSelfExam(request);
        var userId = request.CurrentUser.UserId;
        if (exam == null)
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.RecordNotFound);
        if (IsEnded(exam.ExamId, userId))
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful);
        // A null remaining time (no duration) never times out.
        if (SelfExamRemainingTime(exam) == 0)
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.TimeOut);

        // The question is looked up by QuestionId among the user's drawn questions in this exam's
        // auto exams.
        var question = UnitOfWork.UserAutoExamQuestionRepository.Get(
            "where UserId=@UserId and QuestionId=@QuestionId and AutoExamId in (select AutoExamId from Exam.AutoExam where ExamId=@ExamId)",
            new { UserId = userId, request.QuestionId, exam.ExamId });
        // A null list is treated as empty, and duplicates are dropped so AreChoicesOf can compare
        // counts. Example: [3, 3] becomes [3].
        var choices = (request.ChoiceIdList ?? new List<int>()).Distinct().ToList();
        var single = question?.QuestionChoiceType == (byte)EQuestionChoiceType.SingleChoice;
        // A single-choice question takes at most one choice and any other question must be
        // multiple choice; an empty list passes and clears the answer.
        if (question == null || (single ? choices.Count > 1 : question.QuestionChoiceType != (byte)EQuestionChoiceType.MultipleChoice)
            || !AreChoicesOf(single, question.QuestionId, choices))
            return Answer<BaseResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful);

        // Self exams have no editable setting, so an answer can be replaced until the end.
        SetChoices(true, single, question.UserAutoExamQuestionId, userId, choices);
        return Answer<BaseResponse>(request, EBaseMessageStatusCode.OperationSuccessful);
    }

    public GetEndSelfExamInformationResponse EndSelfExam(EndSelfExamRequest request)
    {
        var exam = FindSelfExam(request);
        var userId = request.CurrentUser.UserId;
        // Unlike EndOfExam, there is no clock to check and no activity status is set.
        if (exam == null || IsEnded(exam.ExamId, userId))
            return Answer<GetEndSelfExamInformationResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful);

        UnitOfWork.ExamParticipantStatusRepository.AddNew(exam.ExamId, userId, EUserExamStatus.Finished);
        UnitOfWork.ExamScoreRepository.CalculateExamScore(exam.ExamId, userId, userId);
        return SelfExamEndInformation(request, exam);
    }

    public GetEndSelfExamInformationResponse GetEndSelfExamInformation(GetEndSelfExamInformationRequest request)
    {
        var exam = FindSelfExam(request);
        return exam == null || !IsEnded(exam.ExamId, request.CurrentUser.UserId)
            ? Answer<GetEndSelfExamInformationResponse>(request, EBaseMessageStatusCode.OperationUnsuccessful)
            : SelfExamEndInformation(request, exam);
    }

    public ListResponse<SelfExamQuestionDto> GetSelfExamQuestionAnswerSheet(GetSelfExamQuestionAnswerSheetRequest request) =>
        SelfExamQuestions(request, request.CdnUrl, true);

    private FetchExamListResponse ExamList(FetchExamListServiceRequest request, Func<int, int, CollectionHelper, List<ExamDto>> fetch)
    {
        // A missing paging helper is replaced by a default one.
        var items = fetch(request.BranchId, request.CurrentUser.UserId, request.CollectionHelper ?? new CollectionHelper());
        var response = Answer<FetchExamListResponse>(request,
            items == null ? EBaseMessageStatusCode.InvalidRequest : EBaseMessageStatusCode.OperationSuccessful);
        response.Items = items ?? new List<ExamDto>();
        // Each row carries the total count of the whole query, so the first row gives it; an empty
        // page gives 0.
        response.TotalCount = items?.FirstOrDefault()?.TotalCount ?? 0;
        return response;
    }

    /// <summary>
    /// The exam as a learning-path step: null when it is missing, not on a section detail or on an inactive one.
    /// </summary>
    private GetCustomExamDto FindExam(int examId)
    {
        var exam = UnitOfWork.ExamRepository.GetCustomExam(examId);
        return exam is { IsActive: true } ? exam : null;
    }

    /// <summary>
    /// The user's active self exam on the request's presented lesson, else null.
    /// </summary>
    private Model.Exam.Exam FindSelfExam(SelfExamServiceRequest request)
    {
        var exam = UnitOfWork.ExamRepository.Get(request.ExamId);
        return exam != null && exam.ExamType == (int)EExamType.Self && exam.Creator == request.CurrentUser.UserId
               && exam.EntityId == request.PresentedLessonId && exam.IsActive == true ? exam : null;
    }

    /// <summary>
    /// Builds an empty response of type T with the status message; only ExamServiceResponse types
    /// get the exam's presented lesson, and only when an exam is passed.
    /// </summary>
    private T Answer<T>(BaseRequest request, EBaseMessageStatusCode statusCode, GetCustomExamDto exam = null) where T : BaseResponse, new()
    {
        var response = new T { MessageResponse = GenerateMessageResponse(request, statusCode) };
        if (response is ExamServiceResponse examResponse && exam != null)
            examResponse.PresentedLessonId = exam.PresentedLessonId;
        return response;
    }

    /// <summary>
    /// SupervisorUsers is a comma-separated list of user names, matched trimmed and ignoring case.
    /// Example: "a1, ,B2" matches the user name b2; a null or empty list matches nobody.
    /// </summary>
    private static bool IsSupervisor(SupervisedExamRequest request) =>
        (request.SupervisorUsers ?? "").Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)
        .Contains(request.CurrentUser.UserName, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// The user's clock in the exam: started at its CreateDateTime, Time seconds long (0: no limit of its own).
    /// </summary>
    private Model.Exam.ExamParticipantTime Clock(int examId, int userId) =>
        UnitOfWork.ExamParticipantTimeRepository.Get(OfUser, new { ExamId = examId, UserId = userId });

    /// <summary>
    /// Counts the user's status rows of one kind in the exam.
    /// </summary>
    private int StatusCount(int examId, int userId, EUserExamStatus status) =>
        UnitOfWork.ExamParticipantStatusRepository.RecordCount(OfUser + " and UserExamStatus=@Status",
            new { ExamId = examId, UserId = userId, Status = (int)status });

    /// <summary>
    /// Any Finished row ends the attempt; ExamReset removes these rows.
    /// </summary>
    private bool IsEnded(int examId, int userId) => StatusCount(examId, userId, EUserExamStatus.Finished) > 0;

    /// <summary>
    /// Null when there is no score row or its score is null; otherwise rounded to two places, e.g.
    /// 17.456 gives 17.46.
    /// </summary>
    private float? Score(int examId, int userId) =>
        UnitOfWork.ExamScoreRepository.Get(OfUser, new { ExamId = examId, UserId = userId })?.Score is { } score
            ? (float)Math.Round(score, 2) : null;

    /// <summary>
    /// Seconds left until the end date and until the end of a clock of the given seconds from start (from now when
    /// not started); null when neither limits.
    /// </summary>
    private static int? RemainingTime(DateTime? endDate, DateTime? start, int seconds)
    {
        var now = DateTime.Now;
        // Min skips null spans and gives null when both are null; a clock of 0 or fewer seconds
        // adds no span.
        var left = new[] { endDate - now, seconds > 0 ? (start ?? now).AddSeconds(seconds) - now : null }.Min();
        // Rounded up and floored at 0, so 0 comes only once a limit has passed. Example: an end
        // date in 30 minutes and a 3600-second clock started 50 minutes ago leave 600; 0.2 s left
        // gives 1; a past end date gives 0.
        return left == null ? null : (int)Math.Max(0, Math.Ceiling(left.Value.TotalSeconds));
    }

    /// <summary>
    /// Self exams have no end date: the clock runs from the exam's StartDate for Duration minutes,
    /// or from now when StartDate is null.
    /// </summary>
    private static int? SelfExamRemainingTime(Model.Exam.Exam exam) => RemainingTime(null, exam.StartDate, (exam.Duration ?? 0) * 60);

    /// <summary>
    /// Whether the user may answer now: started, not ended (OperationUnsuccessful) and with time left (TimeOut).
    /// </summary>
    private (EBaseMessageStatusCode, int?) OpenAttempt(GetCustomExamDto exam, int userId)
    {
        var clock = Clock(exam.ExamId, userId);
        if (clock == null || IsEnded(exam.ExamId, userId))
            return (EBaseMessageStatusCode.OperationUnsuccessful, null);
        // A null remaining time means no limit and counts as open; only exactly 0 is TimeOut.
        var remainingTime = RemainingTime(exam.EndDate, clock.CreateDateTime, clock.Time);
        return (remainingTime == 0 ? EBaseMessageStatusCode.TimeOut : EBaseMessageStatusCode.OperationSuccessful, remainingTime);
    }

    private GetExamDurationResponse Duration(BaseRequest request, GetCustomExamDto exam, Model.Exam.ExamParticipantTime clock, bool ended)
    {
        var response = Answer<GetExamDurationResponse>(request, EBaseMessageStatusCode.OperationSuccessful, exam);
        response.Duration = exam.Duration;
        // Before the first start there is no clock, so the full duration is counted from now; a
        // finished attempt reports 0.
        response.RemainingTime = ended ? 0 : RemainingTime(exam.EndDate, clock?.CreateDateTime, clock?.Time ?? exam.Duration * 60);
        return response;
    }

    private EndOfExamResponse EndInformation(BaseRequest request, GetCustomExamDto exam, int userId)
    {
        var response = Answer<EndOfExamResponse>(request, EBaseMessageStatusCode.OperationSuccessful, exam);
        response.ExamId = exam.ExamId;
        response.Title = exam.Title;
        response.Score = exam.ScoreViewDate <= DateTime.Now ? Score(exam.ExamId, userId) : null;
        response.PassScore = exam.PassScore;
        // 0 when the score is hidden or missing, 1 when it is at least PassScore, otherwise -1.
        // Example: a score of 12 with PassScore 10 gives 1.
        response.ScoreStatus = response.Score == null ? 0 : response.Score >= exam.PassScore ? 1 : -1;
        response.HasDescriptiveQuestion = UnitOfWork.ExamQuestionRepository.HasDescriptiveQuestion(exam.ExamId, userId);
        response.ScoreViewDate = exam.ScoreViewDate;
        response.AnswerSheetViewDate = exam.AnswerSheetViewDate;
        response.IsObjectionable = exam.IsObjectionable;
        response.ObjectionExpireDate = exam.ObjectionExpireDate;
        return response;
    }

    /// <summary>
    /// The exam's questions (in an auto exam those drawn for the user), each with its choices and the user's answer;
    /// in the exam's order, or shuffled the same way for the user every time where the exam says so.
    /// </summary>
    private List<ExamQuestionDto> Questions(GetCustomExamDto exam, int userId, bool answerSheet)
    {
        // In an auto exam the rows are the user's drawn questions for the exam's AutoExamId;
        // otherwise they are the exam's question list.
        var auto = exam.IsAutoExam;
        var questions = auto
            ? UnitOfWork.UserAutoExamQuestionRepository.GetAutoExamQustion(exam.AutoExamId, userId)
            : UnitOfWork.ExamQuestionRepository.GetExamQustion(exam.ExamId);
        // Returning early also keeps the choice queries below from running with an empty id list.
        if (questions.Count == 0)
            return new List<ExamQuestionDto>();

        // Each kind of answer is read once for the whole exam and user, then matched to each
        // question below.
        var singles = auto
            ? UnitOfWork.UserAutoExamSingleChoiceAnswerRepository.GetAutoExamSingleChoiceIds(exam.AutoExamId, userId)
            : UnitOfWork.SingleChoiceAnswerRepository.GetSingleChoiceIds(exam.ExamId, userId);
        var multiples = auto
            ? UnitOfWork.UserAutoExamMultipleChoiceAnswerRepository.GetAutoExamMultipleChoiceIds(exam.AutoExamId, userId)
            : UnitOfWork.MultipleChoiceAnswerRepository.GetMultipleChoiceIds(exam.ExamId, userId);
        var descriptiveAnswers = auto
            ? UnitOfWork.UserAutoExamDescriptiveQuestionAnswerRepository.GetAutoExamDescriptiveQuestionAnswer(exam.AutoExamId, userId)
            : UnitOfWork.DescriptiveQuestionAnswerRepository.GetDescriptiveQuestionAnswer(exam.ExamId, userId);
        // All questions' choices come in two queries, single and multiple, merged into one lookup
        // by QuestionId; a question with no choices gets an empty sequence from the lookup.
        var questionIds = new { QuestionIds = questions.Select(q => q.QuestionId).Distinct().ToList() };
        var choices = UnitOfWork.SingleChoiceRepository.GetList("where QuestionId in @QuestionIds", questionIds)
            .Select(c => (c.QuestionId, Choice: Choice(c.SingleChoiceId, c.ChoiceText, c.DisplayOrder, singles.Contains(c.SingleChoiceId), c.IsCorrect, c.Score, answerSheet)))
            .Concat(UnitOfWork.MultipleChoiceRepository.GetList("where QuestionId in @QuestionIds", questionIds)
                .Select(c => (c.QuestionId, Choice: Choice(c.MultipleChoiceId, c.ChoiceText, c.DisplayOrder, multiples.Contains(c.MultipleChoiceId), c.IsCorrect, c.Score, answerSheet))))
            .ToLookup(c => c.QuestionId, c => c.Choice);

        // The seed is (ExamId * 397) XOR userId, since * binds tighter than ^, so a user gets the
        // same shuffle on every call. Example: exam 2 and user 5 give 794 ^ 5 = 799.
        var random = new Random(exam.ExamId * 397 ^ userId);
        // ToList runs the choice shuffles in question order, drawing from the shared Random before
        // the questions are shuffled, which keeps the result repeatable. The model answer is
        // fetched one question at a time, only for descriptive questions on an answer sheet.
        var items = questions.Select(q => new ExamQuestionDto
        {
            Question = q,
            Choices = Order(choices[q.QuestionId], exam.IsRandomAnswerDisplay, random),
            DescriptiveAnswer = descriptiveAnswers.FirstOrDefault(a => a.ExamQuestionId == q.ExamQuestionId),
            CorrectDescriptiveAnswer = answerSheet && q.ChoiceType == EQuestionChoiceType.Descriptive
                ? UnitOfWork.DescriptiveQuestionRepository.FindByQuestionId(q.QuestionId) : null
        }).ToList();
        // Questions are shuffled only when the exam says so, using the draws left after the
        // choices.
        return exam.IsRandomQuestionDisplay ? items.OrderBy(_ => random.Next()).ToList() : items;
    }

    private ListResponse<SelfExamQuestionDto> SelfExamQuestions(SelfExamServiceRequest request, string cdnUrl, bool answerSheet)
    {
        var exam = FindSelfExam(request);
        var userId = request.CurrentUser.UserId;
        // The answer sheet, which shows IsCorrect, is given only after the user has finished.
        if (exam == null || answerSheet && !IsEnded(exam.ExamId, userId))
            return Answer<ListResponse<SelfExamQuestionDto>>(request, EBaseMessageStatusCode.OperationUnsuccessful);

        // Same seed as in Questions, so a user's self exam order repeats across calls.
        var random = new Random(exam.ExamId * 397 ^ userId);
        // Each row is one choice of a drawn question; grouping by the drawn question and ordering
        // by its id fix the order before any shuffle.
        var items = UnitOfWork.ExamRepository.GetSelfExamQuestionChoiceList(exam.ExamId, userId)
            .GroupBy(r => r.UserAutoExamQuestionId).OrderBy(g => g.Key)
            .Select(g =>
            {
                // Question fields repeat on every row of the group, so the first row supplies
                // them; a file URL is built only when the question has a file name.
                var q = g.First();
                return new SelfExamQuestionDto
                {
                    UserAutoExamQuestionId = q.UserAutoExamQuestionId, QuestionId = q.QuestionId, QuestionText = q.QuestionText,
                    ChoiceType = q.ChoiceType, PositivePoint = q.PositivePoint, NegativePoint = q.NegativePoint,
                    AttachmentFileId = q.AttachmentFileId, FileName = q.FileName,
                    FileUrl = q.FileName == null ? null : Converter.GenerateUrlByCdnUrlAndBranchId(request.BranchId, cdnUrl, q.FileName),
                    Choices = Order(g.Select(c => Choice(c.ChoiceId, c.ChoiceText, c.DisplayOrder, c.UserSelected, c.IsCorrect, null, answerSheet)),
                        exam.IsRandomAnswerDisplay, random)
                };
            }).ToList();
        var response = Answer<ListResponse<SelfExamQuestionDto>>(request, EBaseMessageStatusCode.OperationSuccessful);
        response.Items = exam.IsRandomQuestionDisplay ? items.OrderBy(_ => random.Next()).ToList() : items;
        return response;
    }

    /// <summary>
    /// A question is right when the user chose exactly its right choices, unanswered when the user chose none.
    /// </summary>
    private GetEndSelfExamInformationResponse SelfExamEndInformation(SelfExamServiceRequest request, Model.Exam.Exam exam)
    {
        var questions = UnitOfWork.ExamRepository.GetSelfExamQuestionChoiceList(exam.ExamId, request.CurrentUser.UserId)
            .GroupBy(r => r.UserAutoExamQuestionId).ToList();
        var response = Answer<GetEndSelfExamInformationResponse>(request, EBaseMessageStatusCode.OperationSuccessful);
        response.Score = Score(exam.ExamId, request.CurrentUser.UserId);
        response.QuestionCount = questions.Count;
        response.UnansweredCount = questions.Count(q => !q.Any(c => c.UserSelected));
        // Right needs every choice's selection to match IsCorrect. Example: A correct and chosen
        // with B wrong and not chosen is right; choosing B as well makes it wrong.
        response.RightCount = questions.Count(q => q.Any(c => c.UserSelected) && q.All(c => c.UserSelected == c.IsCorrect));
        // Wrong is the rest. Example: 10 questions, 2 unanswered and 5 right give 3 wrong.
        response.WrongCount = response.QuestionCount - response.UnansweredCount - response.RightCount;
        return response;
    }

    /// <summary>
    /// Off the answer sheet IsCorrect and Score are set to null, so a user answering questions does
    /// not receive them.
    /// </summary>
    private static ExamChoiceDto Choice(int choiceId, string text, int displayOrder, bool selected, bool isCorrect, float? score, bool answerSheet) => new()
    {
        ChoiceId = choiceId, ChoiceText = text, DisplayOrder = displayOrder, IsSelected = selected,
        IsCorrect = answerSheet ? isCorrect : null, Score = answerSheet ? score : null
    };

    /// <summary>
    /// Choices to be shuffled are first put in ChoiceId order, so the seeded shuffle does not
    /// depend on the order the rows arrived in; otherwise DisplayOrder decides.
    /// </summary>
    private static List<ExamChoiceDto> Order(IEnumerable<ExamChoiceDto> choices, bool random, Random shuffle) =>
        (random ? choices.OrderBy(c => c.ChoiceId).OrderBy(_ => shuffle.Next()) : choices.OrderBy(c => c.DisplayOrder)).ToList();

    /// <summary>
    /// The choices the user chose for a question: in Exam.SingleChoiceAnswer / MultipleChoiceAnswer by the exam's question
    /// and the user, in an auto exam in Exam.UserAutoExamSingleChoiceAnswer / ...MultipleChoiceAnswer by the drawn question.
    /// </summary>
    private List<int> ChosenChoices(bool auto, bool single, int questionId, int userId)
    {
        var (conditions, parameters) = AnswerOf(auto, questionId, userId);
        // (auto, single) picks one of four answer tables; the default arm is the auto
        // multiple-choice table.
        return ((auto, single) switch
        {
            (false, true) => UnitOfWork.SingleChoiceAnswerRepository.GetList(conditions, parameters).Select(a => a.SingleChoiceId),
            (false, false) => UnitOfWork.MultipleChoiceAnswerRepository.GetList(conditions, parameters).Select(a => a.MultipleChoiceId),
            (true, true) => UnitOfWork.UserAutoExamSingleChoiceAnswerRepository.GetList(conditions, parameters).Select(a => a.SingleChoiceId),
            _ => UnitOfWork.UserAutoExamMultipleChoiceAnswerRepository.GetList(conditions, parameters).Select(a => a.MultipleChoiceId)
        }).ToList();
    }

    /// <summary>
    /// Replaces the choices the user chose for a question (see ChosenChoices).
    /// </summary>
    private void SetChoices(bool auto, bool single, int questionId, int userId, List<int> choices)
    {
        // Deleting and then inserting replaces the whole answer; an empty list just clears it.
        var (conditions, parameters) = AnswerOf(auto, questionId, userId);
        var now = DateTime.Now;
        switch (auto, single)
        {
            case (false, true):
                UnitOfWork.SingleChoiceAnswerRepository.DeleteList(conditions, parameters);
                // All rows of one call share one timestamp.
                UnitOfWork.SingleChoiceAnswerRepository.Add(choices.Select(c => new Model.Exam.SingleChoiceAnswer
                    { ExamQuestionId = questionId, SingleChoiceId = c, UserId = userId, CreateDateTime = now }));
                break;
            case (false, false):
                UnitOfWork.MultipleChoiceAnswerRepository.DeleteList(conditions, parameters);
                UnitOfWork.MultipleChoiceAnswerRepository.Add(choices.Select(c => new Model.Exam.MultipleChoiceAnswer
                    { ExamQuestionId = questionId, MultipleChoiceId = c, UserId = userId, CreateDateTime = now }));
                break;
            case (true, true):
                UnitOfWork.UserAutoExamSingleChoiceAnswerRepository.DeleteList(conditions, parameters);
                // Drawn-question rows are added one at a time through AddNew, which takes only the
                // drawn question id and the choice.
                choices.ForEach(c => UnitOfWork.UserAutoExamSingleChoiceAnswerRepository.AddNew(questionId, c));
                break;
            default:
                UnitOfWork.UserAutoExamMultipleChoiceAnswerRepository.DeleteList(conditions, parameters);
                choices.ForEach(c => UnitOfWork.UserAutoExamMultipleChoiceAnswerRepository.AddNew(questionId, c));
                break;
        }
    }

    /// <summary>
    /// Sets the user's answer to a descriptive question; false when one is given and answers are not editable.
    /// </summary>
    private bool SetDescriptiveAnswer(bool auto, int questionId, int userId, string answer, int? attachmentFileId, bool editable)
    {
        var (conditions, parameters) = AnswerOf(auto, questionId, userId);
        if (auto)
        {
            var answers = UnitOfWork.UserAutoExamDescriptiveQuestionAnswerRepository;
            if (answers.Exist(conditions, parameters) && !editable)
                return false;
            // The old answer is removed before the new one is added, so this path leaves one
            // answer row per question and user.
            answers.DeleteList(conditions, parameters);
            answers.Add(new Model.Exam.UserAutoExamDescriptiveQuestionAnswer
                { Answer = answer, UserAutoExamQuestionId = questionId, AttachmentFileId = attachmentFileId, CreateDateTime = DateTime.Now });
        }
        else
        {
            var answers = UnitOfWork.DescriptiveQuestionAnswerRepository;
            if (answers.Exist(conditions, parameters) && !editable)
                return false;
            answers.DeleteList(conditions, parameters);
            answers.Add(new Model.Exam.DescriptiveQuestionAnswer
                { Answer = answer, ExamQuestionId = questionId, UserId = userId, AttachmentFileId = attachmentFileId, CreateDateTime = DateTime.Now });
        }
        return true;
    }

    /// <summary>
    /// A drawn question already belongs to one user, so its rows are matched by
    /// UserAutoExamQuestionId alone, while fixed questions also need UserId; both filters take the
    /// same parameter object.
    /// </summary>
    private static (string, object) AnswerOf(bool auto, int questionId, int userId) =>
        (auto ? "where UserAutoExamQuestionId=@Id" : "where ExamQuestionId=@Id and UserId=@UserId", new { Id = questionId, UserId = userId });

    /// <summary>
    /// Whether the choices are all choices of the question (single or multiple).
    /// </summary>
    private bool AreChoicesOf(bool single, int questionId, List<int> choices)
    {
        var parameters = new { QuestionId = questionId, ChoiceIds = choices };
        // An empty list is accepted; otherwise the number of matching rows must equal the list
        // length. Example: [3, 8] where only 3 belongs gives 1, not 2, so false; a repeated id
        // fails the same way.
        return choices.Count == 0 || (single
            ? UnitOfWork.SingleChoiceRepository.RecordCount("where QuestionId=@QuestionId and SingleChoiceId in @ChoiceIds", parameters)
            : UnitOfWork.MultipleChoiceRepository.RecordCount("where QuestionId=@QuestionId and MultipleChoiceId in @ChoiceIds", parameters)) == choices.Count;
    }

    /// <summary>
    /// The user's progress on the exam as a learning-path step (Exam.ExamActivityStatus); a completed one stays so.
    /// </summary>
    private void SetActivityStatus(int examId, int userId, EActivityStatus status)
    {
        var statuses = UnitOfWork.ExamActivityStatusRepository;
        var row = statuses.Get(OfUser, new { ExamId = examId, UserId = userId });
        // The first call inserts the row, marked as viewed; later calls update it unless it is
        // Completed. Example: after ExamReset and a new start, a Completed row stays Completed.
        if (row == null)
            statuses.Add(new Model.Exam.ExamActivityStatus { ExamId = examId, UserId = userId, Status = (int)status, IsViewed = true, CreateDateTime = DateTime.Now });
        else if (row.Status != (int)EActivityStatus.Completed)
        {
            row.Status = (int)status;
            row.UpdateDateTime = DateTime.Now;
            statuses.Update(row);
        }
    }
}
