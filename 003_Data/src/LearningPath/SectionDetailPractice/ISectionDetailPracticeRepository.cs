/*
 * Int-keyed generic repository contract for SectionDetailPractice, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailPractice;

public interface ISectionDetailPracticeRepository : IGenericRepository<Model.LearningPath.SectionDetailPractice, int>
{
}
