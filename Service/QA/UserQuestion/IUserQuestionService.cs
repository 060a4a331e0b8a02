using Data.QA.UserQuestion.Dto;
using Framework.Base;
using Service.QA.UserQuestion.Request;

namespace Service.QA.UserQuestion;

public interface IUserQuestionService
{
    /// <summary>
    /// The user's questions in the branch with their answers, newest first.
    /// </summary>
    ListResponse<UserQuestionDto> GetUserQuestionList(GetUserQuestionListRequest request);

    RowResponse CreateUserQuestion(CreateUserQuestionRequest request);

    /// <summary>
    /// Changes the text of one of the user's questions in the branch.
    /// </summary>
    BaseResponse UpdateUserQuestion(CreateUserQuestionRequest request);

    /// <summary>
    /// Deletes one of the user's questions in the branch with its answers.
    /// </summary>
    BaseResponse DeleteUserQuestion(CreateUserQuestionRequest request);
}
