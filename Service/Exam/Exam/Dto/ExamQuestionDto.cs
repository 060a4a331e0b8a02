using Data.Exam.DescriptiveQuestion.Dtos;
using Data.Exam.DescriptiveQuestionAnswer.Dtos;
using Data.Exam.ExamQuestion.Dtos;

namespace Service.Exam.Exam.Dto;

/// <summary>
/// A question of the user's exam, its choices and the user's descriptive answer; on an answer sheet also the
/// descriptive question's model answer.
/// </summary>
public class ExamQuestionDto
{
    public QuestionItem Question { get; set; }
    public List<ExamChoiceDto> Choices { get; set; }
    public GetDescriptiveQuestionAnswerDto DescriptiveAnswer { get; set; }
    public FindByQuestionIdDto CorrectDescriptiveAnswer { get; set; }
}
