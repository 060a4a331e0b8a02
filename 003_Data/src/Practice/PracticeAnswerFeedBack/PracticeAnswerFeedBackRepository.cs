/*
 * Practice answer feedback repository offering only what GenericRepository provides, keyed by int.
 */
using Data.Repository;
using Data.Practice.PracticeAnswer.Dto;

namespace Data.Practice.PracticeAnswerFeedBack;

public class PracticeAnswerFeedBackRepository : GenericRepository<Model.Practice.PracticeAnswerFeedBack, int>,
    IPracticeAnswerFeedBackRepository
{
}
