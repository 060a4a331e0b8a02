/*
 * Flat row for a question plus its answer; answer fields are nullable for unanswered questions.
 */
namespace Data.QA.UserQuestion.Dto;

public class UserQuestionDto
{
    public string QuestionText { get; set; }
    public string? Answer { get; set; }
    public DateTime? AnswerCreateDateTime { get; set; }
    public int? AnswerId { get; set; }
    public DateTime QuestionCreateDateTime { get; set; }
    public int QusetionId { get; set; }
}
