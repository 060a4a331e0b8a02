/*
 * Repository contract for int-keyed SurveyComment models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.SurveyComment;

public interface ISurveyCommentRepository : IGenericRepository<Model.Survey.SurveyComment, int>
{
}
