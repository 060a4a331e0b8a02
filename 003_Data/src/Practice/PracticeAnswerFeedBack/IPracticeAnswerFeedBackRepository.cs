/*
 * Repository contract for int-keyed PracticeAnswerFeedBack models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Practice.PracticeAnswerFeedBack;

public interface IPracticeAnswerFeedBackRepository : IGenericRepository<Model.Practice.PracticeAnswerFeedBack, int>
{
}
