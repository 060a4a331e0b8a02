namespace Service.Exam.ExamObjection.Dto;

/// <summary>
/// A user's objection to the score of an exam of a presented lesson.
/// </summary>
public class ExamObjectionDto
{
    public int? ExamId { get; set; }
    public int? PresentedLessonId { get; set; }
    public string Objection { get; set; }
}
