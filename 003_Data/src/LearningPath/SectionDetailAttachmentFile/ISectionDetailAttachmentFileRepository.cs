/*
 * Int-keyed generic repository contract for SectionDetailAttachmentFile, with no members of its
 * own.
 */
using Data.Repository;

namespace Data.LearningPath.SectionDetailAttachmentFile;

public interface ISectionDetailAttachmentFileRepository : IGenericRepository<Model.LearningPath.SectionDetailAttachmentFile, int>
{
}
