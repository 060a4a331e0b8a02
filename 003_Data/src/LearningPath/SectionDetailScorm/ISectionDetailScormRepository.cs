/*
 * Int-keyed generic repository contract for SectionDetailScorm, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailScorm;

public interface ISectionDetailScormRepository : IGenericRepository<Model.LearningPath.SectionDetailScorm, int>
{
}
