/*
 * Int-keyed user question storage with a list query filtered by branch and user.
 */
using System.Collections.Generic;
using Data.QA.UserQuestion.Dto;
using Data.Repository;

namespace Data.QA.UserQuestion;

public interface IUserQuestionRepository : IGenericRepository<Model.QA.UserQuestion,int>
{
    List<UserQuestionDto> GetUserQuestionList(int branchId, int userId);
}
