namespace Service.Exam.Exam.Dto;

/// <summary>
/// A choice of a question; IsCorrect and Score only on an answer sheet.
/// </summary>
public class ExamChoiceDto
{
    public int ChoiceId { get; set; }
    public string ChoiceText { get; set; }
    public int DisplayOrder { get; set; }
    public bool IsSelected { get; set; }
    public bool? IsCorrect { get; set; }
    public float? Score { get; set; }
}
