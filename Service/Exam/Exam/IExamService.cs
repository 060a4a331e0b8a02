using Data.Exam.Exam.Dtos;
using Data.VirtualClass.Meeting.Dtos;
using Framework.Base;
using Service.Exam.Exam.Dto;
using Service.Exam.Exam.Request;
using Service.Exam.Exam.Response;

namespace Service.Exam.Exam;

/// <summary>
/// A learner's exams (of the presented lessons' learning paths) and self exams. An exam is taken between its start
/// and end dates: starting it starts the user's own clock of the exam's duration; answers are taken while the clock
/// and the exam's end date allow, until the user ends it, which scores it (Sp_CalculateExamScore).
/// </summary>
public interface IExamService
{
    /// <summary>
    /// The user's open exams, soonest ending first.
    /// </summary>
    ListResponse<ExamWidgetItemDto> GetExamWidget(GetExamWidgetRequest request);

    /// <summary>
    /// A page of the user's exams that have not ended.
    /// </summary>
    FetchExamListResponse FetchCurrentExamList(FetchExamListServiceRequest request);

    /// <summary>
    /// A page of the user's exams whose end date has passed.
    /// </summary>
    FetchExamListResponse FetchPastExamList(FetchExamListServiceRequest request);

    /// <summary>
    /// An exam of the presented lesson, with the user's entries and resets.
    /// </summary>
    GetExamInformationResponse GetExamInformation(GetExamInformationRequest request);

    /// <summary>
    /// The questions of the exam the user is taking, with the user's answers and the seconds left.
    /// </summary>
    GetExamQuestionResponse GetExamQuestion(GetExamQuestionRequest request);

    /// <summary>
    /// Enters the exam: between its dates, before the user ended it, within its number of entries and the user's time.
    /// The first entry starts the user's clock and, in an auto exam, draws the user's questions.
    /// </summary>
    GetExamDurationResponse StartExam(StartExamRequest request);

    /// <summary>
    /// Lets the user take an exam they ended again, where the exam allows it after a pass or a failure and within the
    /// most participations: the score is kept in the reset log, the answers, entries and clock are cleared.
    /// </summary>
    BaseResponse ExamReset(ExamResetRequest request);

    /// <summary>
    /// The exam's duration and the seconds the user has left.
    /// </summary>
    GetExamDurationResponse GetExamDuration(GetExamDurationRequest request);

    /// <summary>
    /// Ends the exam the user started, scores it and answers its end information.
    /// </summary>
    EndOfExamResponse EndOfExam(EndOfExamRequest request);

    /// <summary>
    /// The result of an exam the user ended.
    /// </summary>
    EndOfExamResponse GetEndOfExamInofrmation(GetEndOfExamInofrmationRequest request);

    /// <summary>
    /// Answers a question of the exam the user is taking (AccessDenied when the question is not of the user's exam).
    /// An answer given is changed only where the exam's answers are editable.
    /// </summary>
    BaseResponse QuestionAnswer(QuestionAnswerRequest request);

    /// <summary>
    /// The answer sheet of an exam the user ended, from its AnswerSheetViewDate on: the questions, the user's and the
    /// right answers, and the score.
    /// </summary>
    GetExamQuestionResponse GetExamAnswer(GetExamAnswerRequest request);

    /// <summary>
    /// The user's self exams on the presented lesson.
    /// </summary>
    ListResponse<GetSelfExamDto> GetSelfExamList(GetSelfExamListRequest request);

    /// <summary>
    /// Makes a self exam (Sp_InsertSelfExam), which starts now; answers its id.
    /// </summary>
    RowResponse AddSelfExam(AddSelfExamRequest request);

    /// <summary>
    /// The questions of the user's self exam with the user's choices.
    /// </summary>
    ListResponse<SelfExamQuestionDto> GetSelfExamQuestionList(GetSelfExamQuestionListRequest request);

    /// <summary>
    /// The seconds left of the self exam's duration.
    /// </summary>
    GetExamDurationResponse GetSelfExamRemainingTime(GetSelfExamRemainingTimeRequest request);

    /// <summary>
    /// Sets the user's choices of a question of the self exam while it runs.
    /// </summary>
    BaseResponse AnswerSelfExamQuestion(AnswerSelfExamQuestionRequest request);

    /// <summary>
    /// Ends the self exam, scores it and answers its end information.
    /// </summary>
    GetEndSelfExamInformationResponse EndSelfExam(EndSelfExamRequest request);

    /// <summary>
    /// The score of an ended self exam and its right, wrong and unanswered questions.
    /// </summary>
    GetEndSelfExamInformationResponse GetEndSelfExamInformation(GetEndSelfExamInformationRequest request);

    /// <summary>
    /// The questions of an ended self exam with the user's and the right choices.
    /// </summary>
    ListResponse<SelfExamQuestionDto> GetSelfExamQuestionAnswerSheet(GetSelfExamQuestionAnswerSheetRequest request);
}
