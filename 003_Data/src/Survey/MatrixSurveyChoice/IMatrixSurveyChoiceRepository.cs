/*
 * Repository contract for int-keyed MatrixSurveyChoice models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Survey.MatrixSurveyChoice;

public interface IMatrixSurveyChoiceRepository : IGenericRepository<Model.Survey.MatrixSurveyChoice, int>
{
}
