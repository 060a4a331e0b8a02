/*
 * Input for ExamRepository.AddSelfExam. Each field goes to the insert procedure as a parameter,
 * with PresentedLessonId sent as @EntityId and UserId as @Creator.
 */
namespace Data.Exam.Exam.Request;

public class AddSelfExamRequest
{
    public string Title { get; set; }
    public int PresentedLessonId { get; set; }
    public int Duration { get; set; }
    public int ExamDisplayType { get; set; }
    public bool IsRandomQuestionDisplay { get; set; }
    public bool IsRandomAnswerDisplay { get; set; }
    public int UserId { get; set; }
    public int QuestionCount { get; set; }
}
