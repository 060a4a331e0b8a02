/*
 * Holds one exam's settings together with counters for a given user, as filled by
 * ExamRepository.GetExamInformation. PresentedLessonId is the exam's EntityId. The point values
 * come from the optional auto exam row.
 */
using Framework.Enums;

namespace Data.Exam.Exam.Dtos;

public class GetExamInformationDto
{
    public int ExamId { get; set; }

    public int PresentedLessonId { get; set; }

    public string Title { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public int? Duration { get; set; }

    public string Code { get; set; }

    public double? PassScore { get; set; }

    public int? NumberOfEnter { get; set; }

    public DateTime? AnswerSheetViewDate { get; set; }

    public bool? AnswersAreEditableAfterAnswering { get; set; }

    public bool? IsQuestionTimerViewabaleAfterEnd { get; set; }
    
    public bool? AllQuestionAreViewableInOnePlace { get; set; }
    
    public bool ShowDescription { get; set; }

    public double? PositivePoint { get; set; }

    public double? NegetivePoint { get; set; }

    public string Header { get; set; }

    public string Footer { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Counts the exam's fixed questions, or, for an auto exam, the questions drawn for this user.
    /// </summary>
    public int QusetionCount { get; set; }

    /// <summary>
    /// Resets the user made on their own exam; TeacherResetCount counts those made by any other
    /// user.
    /// </summary>
    public int StudentResetCount { get; set; }
    
    public int TeacherResetCount { get; set; }

    public int SectionDetailId { get; set; }

    public bool  IsActive { get; set; }
    
    public EExamDisplayType ExamDisplayType { get; set; }
}
