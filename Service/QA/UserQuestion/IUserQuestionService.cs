using Framework.Base;
using Service.QA.UserQuestion.Request;
using Service.QA.UserQuestion.Response;

namespace Service.QA.UserQuestion;

public interface IUserQuestionService
{
    /// <summary>
    /// The user's questions in the branch with their answers, newest first.
    /// </summary>
    GetUserQuestionListResponse GetUserQuestionList(GetUserQuestionListRequest request);

    CreateUserQuestionResponse CreateUserQuestion(CreateUserQuestionRequest request);

    /// <summary>
    /// Changes the text of one of the user's questions in the branch.
    /// </summary>
    BaseResponse UpdateUserQuestion(CreateUserQuestionRequest request);

    /// <summary>
    /// Deletes one of the user's questions in the branch with its answers.
    /// </summary>
    BaseResponse DeleteUserQuestion(CreateUserQuestionRequest request);
}
