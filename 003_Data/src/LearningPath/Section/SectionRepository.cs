/*
 * Exposes learning-path Section records through the generic repository, with no queries.
 */
using Data.Repository;
using Model.LearningPath;

namespace Data.LearningPath.Section;

public class SectionRepository : GenericRepository<Model.LearningPath.Section, int>, ISectionRepository
{

}
