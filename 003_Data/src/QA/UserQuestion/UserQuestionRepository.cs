/*
 * Reads one user's questions in one branch, each paired with any answer, as flat DTO rows.
 */
using Dapper;
using Data.QA.UserQuestion.Dto;
using Data.Repository;
using Model.QA;


namespace Data.QA.UserQuestion;

public class UserQuestionRepository : GenericRepository<Model.QA.UserQuestion, int>, IUserQuestionRepository
{
    public List<UserQuestionDto> GetUserQuestionList(int branchId, int userId)
    {
        // The LEFT JOIN keeps unanswered questions, with null answer fields; a question with
        // several answers appears once per answer; rows come newest question id first.
        var query = @"SELECT uq.QuestionText,uq.CreateDateTime QuestionCreateDateTime, qa.Answer, qa.CreateDateTime AnswerCreateDateTime, qa.QuestionAnswerId AnswerId, uq.UserQuestionId QusetionId
                       FROM QA.UserQuestion uq LEFT  JOIN QA.QuestionAnswer qa ON uq.UserQuestionId = qa.UserQuestionId
					   where uq.BranchId=@BranchId and uq.UserCreatorId=@UserId  order by   QusetionId desc";

        var fillList = GetConnection.Query<UserQuestionDto>(query, new {BranchId=branchId, UserId=userId});
        return fillList.ToList();

    }
}
