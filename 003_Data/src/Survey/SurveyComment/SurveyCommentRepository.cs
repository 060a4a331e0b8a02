/*
 * Data access for SurveyComment rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.SurveyComment
{
    public class SurveyCommentRepository : Repository.GenericRepository<Model.Survey.SurveyComment, int>, ISurveyCommentRepository
    {
      
    }
}
