/*
 * Int-keyed generic repository contract for SectionDetailSurvey, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailSurvey;

public interface ISectionDetailSurveyRepository : IGenericRepository<Model.LearningPath.SectionDetailSurvey, int>
{
}
