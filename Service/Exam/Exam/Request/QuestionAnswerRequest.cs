using Framework.Base;
using Framework.Enums;

namespace Service.Exam.Exam.Request;

/// <summary>
/// An answer to one question of a started exam: ExamQuestionId is the exam's question (Exam.ExamQuestion) or, in an
/// auto exam, the question drawn for the user (Exam.UserAutoExamQuestion). A single choice replaces the earlier one,
/// a multiple choice is ticked or, when ticked already, unticked; a descriptive question takes DescriptiveAnswer and
/// its file. The question's stored choice type decides which, ChoiceType is the client's.
/// </summary>
public class QuestionAnswerRequest : SupervisedExamRequest
{
    public QuestionAnswerRequest()
    {
    }

    public QuestionAnswerRequest(BaseRequest baseRequest, int examId, int questionId, int examQuestionId, int choiceId)
        : base(baseRequest, examId)
    {
        QuestionId = questionId;
        ExamQuestionId = examQuestionId;
        ChoiceId = choiceId;
    }

    public int QuestionId { get; set; }
    public int ExamQuestionId { get; set; }
    public int ChoiceId { get; set; }
    public string DescriptiveAnswer { get; set; }
    public int? DescriptiveAnswerAttachmentFileId { get; set; }
    public EQuestionChoiceType? ChoiceType { get; set; }
}
