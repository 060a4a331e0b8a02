/*
 * One question-and-choice pair from GetSelfExamQuestionChoiceList. A question repeats once per
 * choice, so rows group by QuestionId.
 */
namespace Data.Exam.Exam.Dtos;

public class GetSelfExamQuestionChoiceListDto
{
    public int UserAutoExamQuestionId { get; set; }
    public double PositivePoint { get; set; }
    public double NegativePoint { get; set; }
    public int QuestionId { get; set; }
    public string QuestionText { get; set; }
    public int ChoiceType { get; set; }
    public int? AttachmentFileId { get; set; }
    public string FileName { get; set; }
    public string ContentName { get; set; }
    public long? FileSize { get; set; }
    public int ChoiceId { get; set; }
    public string ChoiceText { get; set; }
    public int DisplayOrder { get; set; }
    /// <summary>
    /// True when a stored answer of the user matches this exact choice.
    /// </summary>
    public bool UserSelected { get; set; }
    public bool IsCorrect { get; set; }
}
