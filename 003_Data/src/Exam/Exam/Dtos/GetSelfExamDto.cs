/*
 * One self exam row from GetSelfExamList, with a rounded, possibly null score.
 */
namespace Data.Exam.Exam.Dtos;

public class GetSelfExamDto
{
    public int ExamId { get; set; }
    public string Title { get; set; }
    public float? Score { get; set; }
    public DateTime StartDate { get; set; }
    public int Duration { get; set; }
}
