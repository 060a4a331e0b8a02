/*
 * Int-keyed generic repository contract for SectionDetailProject, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailProject;

public interface ISectionDetailProjectRepository : IGenericRepository<Model.LearningPath.SectionDetailProject, int>
{
}
