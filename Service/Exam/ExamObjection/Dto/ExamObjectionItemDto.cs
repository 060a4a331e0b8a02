using Model.Exam;

namespace Service.Exam.ExamObjection.Dto;

/// <summary>
/// An objection of the user and the feedback given to it.
/// </summary>
public class ExamObjectionItemDto
{
    public Model.Exam.ExamObjection Objection { get; set; }
    public List<ExamObjectionFeedBack> FeedBacks { get; set; }
}
