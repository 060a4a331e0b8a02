/*
 * Int-keyed practice answer storage, adding a lookup of the elected answers for one practice,
 * returned as an enumerable of DTOs.
 */
using System.Collections.Generic;
using Data.Practice.PracticeAnswer.Dto;
using Data.Repository;

namespace Data.Practice.PracticeAnswer;

public interface IPracticeAnswerRepository : IGenericRepository<Model.Practice.PracticeAnswer, int>
{
    IEnumerable<GetElectedPracticeAnswerItemDto> GetElectedPracticeAnswer(int practiceId);
}
