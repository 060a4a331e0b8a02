/*
 * Int-keyed generic repository contract for Section, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.Section;

public interface ISectionRepository : IGenericRepository<Model.LearningPath.Section, int>
{
}
