namespace Service.Exam.Exam.Dto;

/// <summary>
/// A question of a self exam with its choices; FileUrl is its file on the CDN.
/// </summary>
public class SelfExamQuestionDto
{
    public int UserAutoExamQuestionId { get; set; }
    public int QuestionId { get; set; }
    public string QuestionText { get; set; }
    public int ChoiceType { get; set; }
    public double PositivePoint { get; set; }
    public double NegativePoint { get; set; }
    public int? AttachmentFileId { get; set; }
    public string FileName { get; set; }
    public string FileUrl { get; set; }
    public List<ExamChoiceDto> Choices { get; set; }
}
