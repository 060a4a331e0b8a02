/*
 * A user's latest project answer, with feedback and score null when absent.
 */
namespace Data.Project.ProjectAnswer.Dto;

public class ProjectAnswerDto
{
    public int ProjectAnswerId { get; set; }
    public string SentAnswer { get; set; }
    public string Feedback { get; set; }
    public float? Score { get; set; }
}
