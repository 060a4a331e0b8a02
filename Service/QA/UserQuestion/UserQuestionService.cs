/*
 * Lets a user list, add, edit and delete his own questions within a branch. Update and Delete both
 * go through UsersQuestion, which finds a question only when its id, creator and branch all match
 * the request. A question that does not match answers RecordNotFound and changes nothing. Deleting
 * removes the question's answers before the question itself.
 */
using Data.QA.UserQuestion.Dto;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Service.QA.UserQuestion.Request;

namespace Service.QA.UserQuestion;

public class UserQuestionService : BaseService, IUserQuestionService
{
    public UserQuestionService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public ListResponse<UserQuestionDto> GetUserQuestionList(GetUserQuestionListRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Items = UnitOfWork.UserQuestionRepository.GetUserQuestionList(request.BranchId, request.CurrentUser.UserId)
    };

    /// <summary>
    /// The success message is built before Add runs. A null id from Add becomes 0 through
    /// GetValueOrDefault.
    /// </summary>
    public RowResponse CreateUserQuestion(CreateUserQuestionRequest request) => new()
    {
        MessageResponse = GenerateMessageResponse(request),
        Id = UnitOfWork.UserQuestionRepository.Add(new Model.QA.UserQuestion
        {
            QuestionText = request.QuestionText,
            UserCreatorId = request.CurrentUser.UserId,
            BranchId = request.BranchId,
            CreateDateTime = DateTime.Now
        }).GetValueOrDefault()
    };

    public BaseResponse UpdateUserQuestion(CreateUserQuestionRequest request)
    {
        // Another user's question, or one in another branch, comes back null here and is reported
        // as not found rather than changed.
        var question = UsersQuestion(request);
        if (question == null)
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        question.QuestionText = request.QuestionText;
        // Only the text and UpdateDateTime change; the creator, branch and CreateDateTime stay as
        // stored.
        question.UpdateDateTime = DateTime.Now;
        UnitOfWork.UserQuestionRepository.Update(question);
        return new BaseResponse(GenerateMessageResponse(request));
    }

    public BaseResponse DeleteUserQuestion(CreateUserQuestionRequest request)
    {
        var question = UsersQuestion(request);
        if (question == null)
            return new BaseResponse(GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound));
        // The answers go first so none remain attached to a removed question.
        UnitOfWork.QuestionAnswerRepository.DeleteList("where UserQuestionId=@UserQuestionId", new { question.UserQuestionId });
        UnitOfWork.UserQuestionRepository.Delete(question.UserQuestionId);
        return new BaseResponse(GenerateMessageResponse(request));
    }

    /// <summary>
    /// The anonymous object's member names (UserQuestionId, UserId, BranchId) become the @
    /// parameters, so renaming them breaks the query. A null UserQuestionId compares as SQL NULL
    /// and matches no row.
    /// </summary>
    private Model.QA.UserQuestion UsersQuestion(CreateUserQuestionRequest request) =>
        UnitOfWork.UserQuestionRepository.Get("where UserQuestionId=@UserQuestionId and UserCreatorId=@UserId and BranchId=@BranchId",
            new { request.UserQuestionId, request.CurrentUser.UserId, request.BranchId });
}
