/*
 * Holds one exam's full configuration as loaded by ExamRepository.GetCustomExam, without any
 * user-specific data. PresentedLessonId is read from the exam's EntityId column. SectionDetailId
 * and IsActive come from the linked section detail, not from the exam itself.
 */
using Framework.Enums;

namespace Data.Exam.Exam.Dtos;

public class GetCustomExamDto
{
    public int ExamId { get; set; }
    /// <summary>
    /// AutoExamId, PositivePoint and NegetivePoint come from a left-joined AutoExam row, so they
    /// carry no value from it when the exam has no auto exam.
    /// </summary>
    public int AutoExamId { get; set; }
    public int PresentedLessonId { get; set; }
    public bool? IsQuestionTimerViewabaleAfterEnd { get; set; }
    public string Title { get; set; }
    public EExamDisplayType ExamDisplayType { get; set; }
    public int NumberOfEnter { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int Duration { get; set; }
    public bool IsRandomAnswerDisplay { get; set; }
    public bool IsRandomQuestionDisplay { get; set; }
    public bool AnswersAreEditableAfterAnswering { get; set; }
    public bool AllQuestionAreViewableInOnePlace { get; set; }
    public int SectionDetailId { get; set; }
    public bool  IsActive { get; set; }
    public bool IsAutoExam { get; set; }
    public double? PositivePoint { get; set; }
    public double? NegetivePoint { get; set; }
    public double? PassScore { get; set; }
    public DateTime? ScoreViewDate { get; set; }
    public DateTime? AnswerSheetViewDate { get; set; }
    public bool? IsObjectionable { get; set; }
    public DateTime? ObjectionExpireDate { get; set; }
}
