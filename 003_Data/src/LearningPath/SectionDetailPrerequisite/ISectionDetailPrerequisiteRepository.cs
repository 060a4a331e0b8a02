/*
 * Int-keyed generic repository contract for SectionDetailPrerequisite, with no members of its own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailPrerequisite;

public interface ISectionDetailPrerequisiteRepository : IGenericRepository<Model.LearningPath.SectionDetailPrerequisite, int>
{
}
