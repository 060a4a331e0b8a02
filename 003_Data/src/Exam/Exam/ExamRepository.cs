/*
 * Reads and writes exams with hand-written Dapper SQL, on top of the generic repository for the
 * Exam entity. The widget and the current and past lists keep only exams that meet three
 * conditions: they sit on an active presented lesson, they are tied to a learning-path section
 * detail, and the user holds a role on that lesson. Both lists hand their base SQL and the
 * caller's collectionHelper, after defaults are filled in, to Helper.Filter. Self exams are
 * created by a stored procedure and read back per user.
 */
using Dapper;
using Data.Repository;
using Data.VirtualClass.Meeting.Dtos;
using Framework.Enums;
using Framework.Helper;
using Model.Exam;

namespace Data.Exam.Exam;

public class ExamRepository : GenericRepository<Model.Exam.Exam, int>, IExamRepository
{
    /// <summary>
    /// Returns at most take upcoming or open-ended exams for a dashboard widget. An exam linked
    /// through several section details comes back once per link.
    /// </summary>
    public IEnumerable<ExamWidgetItemDto>? GetExamWidget(int branchId, int userId, int take = 10)
    {
        // Enum values are inlined as integer literals. A null EndDate counts as one month ahead,
        // so open-ended exams always pass the date filter. In the order by it counts as 500 years
        // ahead, so these exams sort after every dated one.
        var q =
            @$"select top (@Take)
                  E.ExamId, PL.PresentedLessonId, PL.PresentedLessonTitle, E.Title,E.StartDate,E.EndDate,E.Duration
                   from [Exam].[Exam] E
                       
                    join  [LMS].[PresentedLesson] PL on PL.PresentedLessonId=E.EntityId and  PL.IsActive=1 and  PL.BranchId=@BranchId
                   
                    join LearningPath.Section s on s.PresentedLessonId = pl.PresentedLessonId
                   	join LearningPath.SectionDetail sd on sd.SectionId = s.SectionId
                   	join LearningPath.SectionDetailExam sde on sde.SectionDetailId = sd.SectionDetailId and sde.ExamId = e.ExamId
                       
                   join   [Membership].[UserRole] UR on UR.EntityId=PL.PresentedLessonId and UR.UserId=@UserId  and UR.EntityType={(int)EEntityType.PresentedLesson}
                   where E.EntityType={(int)EEntityType.PresentedLesson} and 
                   ISNULL(E.EndDate,DATEADD(mm,1,getdate()))>getdate() and
                   (E.ExamType={(int)EExamType.Exam} or E.ExamType={(int)EExamType.ObjectionableExam} or E.ExamType is null)                   
                   order by  ISNULL(E.EndDate, DATEADD(yy,500,getdate()))";

        using var conn = GetConnection;
        var res = conn.Query<ExamWidgetItemDto>(q, new { Take = take, BranchId = branchId, UserId = userId });

        // Dapper's buffered Query has read all rows before the connection is disposed. An empty
        // result becomes null, so callers test for null.
        return res != null && res.Any() ? res : null;
    }

    /// <summary>
    /// Lists the user's exams in the branch that have not ended (EndDate null or later than now).
    /// The method also changes the sort settings on the collectionHelper passed in.
    /// </summary>
    public List<Dtos.ExamDto>? FetchCurrentExamList(
        int branchId,
        int userId,
        CollectionHelper collectionHelper)
    {
        // Score, rounded to 2 places, shows only once ScoreViewDate has passed and a score row
        // exists; a null date becomes 9999-12-31, so it never passes. ScoreStatus is 1 when Score
        // >= PassScore and -1 otherwise, including a null PassScore, where the comparison is not
        // true. DownLoadAnswerSheetStatus takes the first matching case: 2 means there is no view
        // date, 3 means the date is still ahead, and 4 means the user has no Start row. Otherwise
        // it is 1; for example, a view date of yesterday plus a Start row gives 1.
        var baseSql = @$"
select pl.PresentedLessonId , pl.PresentedLessonTitle , e.ExamId , e.Title , e.StartDate , e.EndDate , e.Duration ,e.IsObjectionable,e.ObjectionExpireDate,
	case
	    when coalesce(e.ScoreViewDate , '9999-12-31') <= GetDate() and es.Score is not null
	    then round(es.Score , 2)
	    else null end Score ,
	case
		when coalesce(e.ScoreViewDate , '9999-12-31') <= GetDate() and es.Score is not null
		then case when es.Score >= e.PassScore then 1 else -1 end
		else 0 end ScoreStatus ,
	case
		when e.AnswerSheetViewDate is null
		then 2 /* Dont Set Date*/
		when e.AnswerSheetViewDate > GetDate()
		then 3 /* Dont Yet Dote */
		when (select count(*) from Exam.ExamParticipantStatus eps where eps.ExamId = e.ExamId and eps.UserId = ur.UserId and UserExamStatus={(int)EUserExamStatus.Start}) < 1
		then 4  /*  -- Dont Started  */
		/* when (select count(*) from Exam.ExamParticipantStatus eps where eps.ExamId = e.ExamId and eps.UserId = ur.UserId and eps.UserExamStatus in(2 , 3)) < 1
		then 5  Dont Finished Or Finalized  */
		else 1 /* Can DownLoad */
	end DownLoadAnswerSheetStatus
from Exam.Exam e
	join LMS.PresentedLesson pl on pl.PresentedLessonId = e.EntityId and pl.IsActive = 1
	join LearningPath.Section s on s.PresentedLessonId = pl.PresentedLessonId
	join LearningPath.SectionDetail sd on sd.SectionId = s.SectionId
	join LearningPath.SectionDetailExam sde on sde.SectionDetailId = sd.SectionDetailId and sde.ExamId = e.ExamId
    join Membership.UserRole ur on ur.EntityId = e.EntityId and ur.EntityType = e.EntityType
	left join Exam.ExamScore es on es.ExamId = e.ExamId and es.UserId = ur.UserId
where
	pl.BranchId = @BranchId
	and e.EntityType = {(int)EEntityType.PresentedLesson}
	and ur.UserId = @UserId
	and (e.EndDate is null or e.EndDate > GetDate()) 
	and (e.ExamType={(int)EExamType.Exam} or e.ExamType={(int)EExamType.ObjectionableExam} or e.ExamType is null)";

        // Without a caller-chosen column, the nearest EndDate comes first and open-ended exams
        // land last.
        if (collectionHelper.Sort == null ||
            string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            collectionHelper.Sort = new Sort { ColumnName = "coalesce(EndDate , '9999-12-31')", SortType = ESortType.ASC };
        // Replaces, rather than extends, any secondary sort, so ties on the primary column come
        // out in ExamId order.
        collectionHelper.SecondarySort = new List<Sort> { new() { ColumnName = "ExamId", SortType = ESortType.ASC } };

        // When Helper.Filter returns an empty string, the method returns null without querying.
        var sql = Helper.Filter<Dtos.ExamDto>(collectionHelper, baseSql);
        return sql == string.Empty
            ? null
            : GetConnection.Query<Dtos.ExamDto>(sql, new { BranchId = branchId, UserId = userId }).ToList();
    }

    /// <summary>
    /// Uses the same projection as FetchCurrentExamList but keeps only exams whose EndDate is set
    /// and already passed, so open-ended exams never appear here. An exam whose EndDate equals the
    /// current instant matches neither list.
    /// </summary>
    public List<Dtos.ExamDto>? FetchPastExamList(
        int branchId,
        int userId,
        CollectionHelper collectionHelper)
    {
        // The three computed columns repeat FetchCurrentExamList's case logic, so both queries
        // must change together to keep the lists consistent.
        var baseSql = @$"
select pl.PresentedLessonId , pl.PresentedLessonTitle , e.ExamId , e.Title , e.StartDate , e.EndDate , e.Duration ,e.IsObjectionable,e.ObjectionExpireDate,
	case
	    when coalesce(e.ScoreViewDate , '9999-12-31') <= GetDate() and es.Score is not null
	    then round(es.Score , 2)
	    else NULL end Score ,
	case
		when coalesce(e.ScoreViewDate , '9999-12-31') <= GetDate() and es.Score is not null
		then case when es.Score >= e.PassScore then 1 else -1 end
		else 0 end ScoreStatus ,
	case
		when e.AnswerSheetViewDate is null
		then 2 /* Dont Set Date */
		when e.AnswerSheetViewDate > GetDate()
		then 3 /* Dont Yet Dote */
		when (select count(*) from Exam.ExamParticipantStatus eps where eps.ExamId = e.ExamId and eps.UserId = ur.UserId and UserExamStatus={(int)EUserExamStatus.Start}) < 1
		then 4 /* Dont Started
		when (select count(*) from Exam.ExamParticipantStatus eps where eps.ExamId = e.ExamId and eps.UserId = ur.UserId and eps.UserExamStatus in(2 , 3)) < 1
		then 5  Dont Finished Or Finalized */
		else 1   /* Can DownLoad */
	end DownLoadAnswerSheetStatus
from Exam.Exam e
	join LMS.PresentedLesson pl on pl.PresentedLessonId = e.EntityId and pl.IsActive = 1
	join LearningPath.Section s on s.PresentedLessonId = pl.PresentedLessonId
	join LearningPath.SectionDetail sd on sd.SectionId = s.SectionId
	join LearningPath.SectionDetailExam sde on sde.SectionDetailId = sd.SectionDetailId and sde.ExamId = e.ExamId
    join Membership.UserRole ur on ur.EntityId = e.EntityId and ur.EntityType = e.EntityType
	left join Exam.ExamScore es on es.ExamId = e.ExamId and es.UserId = ur.UserId
where
	pl.BranchId = @BranchId
	and e.EntityType = {(int)EEntityType.PresentedLesson}
	and ur.UserId = @UserId
	and e.EndDate is not null
	and e.EndDate < GetDate()	
	and  (e.ExamType={(int)EExamType.Exam} or e.ExamType={(int)EExamType.ObjectionableExam} or e.ExamType is null)";


        // The default order is the reverse of the current list, putting the most recently ended
        // exam first.
        if (collectionHelper.Sort == null ||
            string.IsNullOrWhiteSpace(collectionHelper.Sort.ColumnName))
            collectionHelper.Sort = new Sort
            {
                ColumnName = "coalesce(EndDate , '9999-12-31')", SortType = ESortType.DESC
            };
        collectionHelper.SecondarySort = new List<Sort> { new() { ColumnName = "ExamId", SortType = ESortType.ASC } };
        var sql = Helper.Filter<Dtos.ExamDto>(collectionHelper, baseSql);
        return sql == string.Empty
            ? null
            : GetConnection.Query<Dtos.ExamDto>(sql, new { BranchId = branchId, UserId = userId }).ToList();
    }

    /// <summary>
    /// Loads one exam and the user's counters, or returns null. An exam not attached to a section
    /// detail yields no row because of the inner joins. With several attachments, the first row
    /// returned wins, since no order by fixes which one that is.
    /// </summary>
    public Dtos.GetExamInformationDto? GetExamInformation(int examId, int userId)
    {
        // QusetionCount counts ExamQuestion rows when IsAutoExam is 0. Otherwise, including a null
        // IsAutoExam, it counts the user's drawn questions. Reset log rows split on whether the
        // modifier is the user themselves.
        var q = "select \r\n               E.ExamId, \r\n               E.EntityId as PresentedLessonId, \r\n               E.Title,\r\n               E.StartDate,\r\n               E.EndDate,\r\n               E.Duration,\r\n               E.Code,\r\n               E.PassScore,\r\n               E.NumberOfEnter,\r\n               E.ExamDisplayType,\r\n               E.AnswerSheetViewDate,\r\n               E.AnswersAreEditableAfterAnswering,\r\n               E.IsQuestionTimerViewabaleAfterEnd,\r\n               E.AllQuestionAreViewableInOnePlace,\r\n               AE.PositivePoint,\r\n               AE.NegetivePoint,\r\n               E.Header,\r\n               E.Footer,\r\n               E.Description,\r\n               E.ShowDescription,\r\n               CASE\r\n                   WHEN E.IsAutoExam=0 THEN (select Count(*) from [Exam].[ExamQuestion] where ExamId=E.ExamId)\r\n                   ELSE (select COUNT(*) from [Exam].[UserAutoExamQuestion] where UserId=@UserId and AutoExamId=AE.AutoExamId)\r\n               END AS QusetionCount,\r\n               (select COUNT(*) from [Exam].[ExamResetLog] where UserId=@UserId  and  ResetModifierUserId=@UserId and ExamId=E.ExamId) as StudentResetCount,\r\n               (select COUNT(*) from [Exam].[ExamResetLog] where UserId=@UserId  and  ResetModifierUserId<>@UserId  and ExamId=E.ExamId) as TeacherResetCount,\r\n               SD.SectionDetailId,\r\n               SD.IsActive\r\n               from [Exam].[Exam] E\r\n               left join [Exam].[AutoExam] AE on AE.ExamId=E.ExamId\r\n               inner join [LearningPath].[SectionDetailExam] SDE on SDE.ExamId=E.ExamId\r\n               inner join [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDE.SectionDetailId\r\n               where E.ExamId =@ExamId";

        using var conn = GetConnection;
        var res = conn.QueryFirstOrDefault<Dtos.GetExamInformationDto>(q, new { ExamId = examId, UserId = userId });

        return res;
    }
    
    /// <summary>
    /// Loads one exam's configuration with its section detail and auto exam settings. It returns
    /// null when the exam is missing or has no section detail.
    /// </summary>
    public Dtos.GetCustomExamDto? GetCustomExam(int examId)
    {
        var q = " select \r\n\t\t\t\t   E.ExamId, \r\n\t\t\t\t   E.Title, \r\n\t\t\t\t   E.ExamDisplayType, \r\n\t\t\t       E.EntityId as PresentedLessonId, \r\n\t\t\t       E.IsAutoExam, \r\n\t\t\t       E.IsQuestionTimerViewabaleAfterEnd,\r\n\t\t\t       E.StartDate,\r\n\t\t\t       E.EndDate,\r\n\t\t\t       E.Duration,\r\n\t\t\t       E.IsRandomAnswerDisplay,\r\n\t\t\t       E.IsRandomQuestionDisplay,\r\n\t\t\t       E.NumberOfEnter,\r\n\t\t\t       E.PassScore, \r\n\t\t\t       E.AnswerSheetViewDate,\r\n                   E.ScoreViewDate,\r\n                   E.AnswersAreEditableAfterAnswering,\r\n                   E.AllQuestionAreViewableInOnePlace,    \r\n                   E.IsObjectionable,\r\n                   E.ObjectionExpireDate,                   \r\n\t\t\t\t   SD.SectionDetailId,\r\n\t\t\t\t   SD.IsActive,\r\n\t\t\t       AE.AutoExamId,\r\n\t\t\t\t   AE.PositivePoint,\r\n\t\t\t\t   AE.NegetivePoint\r\n\t\t\t\t   from [Exam].[Exam] E\r\n\t\t\t       left join [Exam].[AutoExam] AE on AE.ExamId = E.ExamId \r\n\t\t\t\t   inner join [LearningPath].[SectionDetailExam] SDE on SDE.ExamId=E.ExamId\r\n\t\t\t\t   inner join [LearningPath].[SectionDetail] SD on SD.SectionDetailId=SDE.SectionDetailId\r\n\t\t            where E.ExamId=@ExamId";

        using var conn = GetConnection;
        var res = conn.QueryFirstOrDefault<Dtos.GetCustomExamDto>(q, new { ExamId = examId });

        return res;
    }
	/// <summary>
	/// Lists active self exams the user created on an active lesson where they hold a role. Results
	/// are ordered newest start first, then longest duration first.
	/// </summary>
	public List<Dtos.GetSelfExamDto> GetSelfExamList(int presentedLessonId, int userId)
	{
		var sql = @$"
select e.ExamId , e.Title , round(es.Score , 2) Score , e.StartDate , e.Duration
from Exam.Exam e
	join LMS.PresentedLesson pl on pl.PresentedLessonId = e.EntityId
    join Membership.UserRole ur on ur.EntityId = e.EntityId and ur.EntityType = e.EntityType
	left join Exam.ExamScore es on es.ExamId = e.ExamId and es.UserId = ur.UserId
where
	pl.PresentedLessonId = @PresentedLessonId
	and pl.IsActive = 1
	and e.EntityType = {(int)EEntityType.PresentedLesson}
	and e.ExamType = {(int)EExamType.Self}
	and e.Creator = @UserId
  	and e.IsActive = 1
	and ur.UserId = @UserId
order by e.StartDate desc , e.Duration desc";

		return GetConnection.Query<Dtos.GetSelfExamDto>(sql, new { PresentedLessonId = presentedLessonId, UserId = userId }).ToList();
	}

	public int? AddSelfExam(Request.AddSelfExamRequest request)
	{
		var prm = new DynamicParameters();
		prm.Add("@Title", request.Title);
		prm.Add("@EntityId", request.PresentedLessonId);
		prm.Add("@Duration", request.Duration);
		prm.Add("@ExamDisplayType", request.ExamDisplayType);
		prm.Add("@IsRandomQuestionDisplay", request.IsRandomQuestionDisplay);
		prm.Add("@IsRandomAnswerDisplay", request.IsRandomAnswerDisplay);
		prm.Add("@Creator", request.UserId);
		prm.Add("@QuestionCount", request.QuestionCount);

		const string sql = "dbo.Sp_InsertSelfExam";

		// QuerySingle throws unless exactly one row comes back, and that row's single value is
		// returned.
		return GetConnection.QuerySingle<int?>(sql, prm, commandType: System.Data.CommandType.StoredProcedure);
	}
	
	/// <summary>
	/// Returns the user's drawn questions for the exam's auto exam, one row per choice, with the
	/// answer points attached.
	/// </summary>
	public List<Dtos.GetSelfExamQuestionChoiceListDto> GetSelfExamQuestionChoiceList(int examId, int userId)
	{
		// Single- and multiple-choice tables are both left-joined, and coalesce takes whichever
		// one holds the choice. Only ChoiceType 1 and 8 questions are kept. Distinct collapses
		// rows the joins repeat, and NegetivePoint is aliased to match the NegativePoint property.
		const string sql = @"
select distinct
    uaeq.UserAutoExamQuestionId ,
    ae.PositivePoint PositivePoint , ae.NegetivePoint NegativePoint,
	q.QuestionId , q.QuestionText , q.ChoiceType ,
	af.AttachmentFileId , af.FileName , af.ContentName , af.FileSize ,
	coalesce(sc.SingleChoiceId , mc.MultipleChoiceId) ChoiceId ,
	coalesce(sc.ChoiceText , mc.ChoiceText) ChoiceText ,
	coalesce(sc.DisplayOrder , mc.DisplayOrder) DisplayOrder ,
	coalesce(sc.IsCorrect , mc.IsCorrect) IsCorrect ,
	case
		when coalesce(uaesca.SingleChoiceId , 0) <> 0 or coalesce(uaemca.MultipleChoiceId , 0) <> 0
		then 1
	else 0 end UserSelected
from Exam.AutoExam ae
	join Exam.UserAutoExamQuestion uaeq on uaeq.AutoExamId = ae.AutoExamId
	join Exam.Question q on q.QuestionId = uaeq.QuestionId
	left join Attachment.AttachmentFile af on af.AttachmentFileId = q.AttachmentFileId
	left join Exam.SingleChoice sc on sc.QuestionId = q.QuestionId
	left join Exam.UserAutoExamSingleChoiceAnswer uaesca on uaesca.UserAutoExamQuestionId = uaeq.UserAutoExamQuestionId and uaesca.SingleChoiceId = sc.SingleChoiceId
	left join Exam.MultipleChoice mc on mc.QuestionId = q.QuestionId
	left join Exam.UserAutoExamMultipleChoiceAnswer uaemca on uaemca.UserAutoExamQuestionId = uaeq.UserAutoExamQuestionId and uaemca.MultipleChoiceId = mc.MultipleChoiceId
where (q.ChoiceType = 1 or q.ChoiceType = 8) and uaeq.UserId=@UserId and ae.ExamId=@ExamId";

		return GetConnection.Query<Dtos.GetSelfExamQuestionChoiceListDto>(sql, new { UserId = userId, ExamId = examId }).ToList();
	}
}
