/*
 * Repository contract for int-keyed ProjectAnswerFeedback models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Project.ProjectAnswerFeedBack;

public interface IProjectAnswerFeedBackRepository : IGenericRepository<Model.Project.ProjectAnswerFeedback, int>
{
}
