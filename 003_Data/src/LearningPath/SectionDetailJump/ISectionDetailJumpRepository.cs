/*
 * Int-keyed generic repository contract for SectionDetailJump, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailJump;

public interface ISectionDetailJumpRepository : IGenericRepository<Model.LearningPath.SectionDetailJump, int>
{
}
