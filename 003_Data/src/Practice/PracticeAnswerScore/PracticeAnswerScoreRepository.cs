/*
 * Practice answer score repository with only the inherited generic operations.
 */
using Data.Repository;
using Data.Practice.PracticeAnswer.Dto;

namespace Data.Practice.PracticeAnswerScore;

public class PracticeAnswerScoreRepository : GenericRepository<Model.Practice.PracticeAnswerScore, int>,
    IPracticeAnswerScoreRepository
{
}
