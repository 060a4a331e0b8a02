/*
 * Data access for MatrixSurveyChoice rows, entirely inherited from GenericRepository.
 */
using Model.Survey;

namespace Data.Survey.MatrixSurveyChoice
{
    public class MatrixSurveyChoiceRepository : Repository.GenericRepository<Model.Survey.MatrixSurveyChoice, int>, IMatrixSurveyChoiceRepository
    {
    }
}
