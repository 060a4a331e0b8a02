/*
 * Repository contract for int-keyed PracticeAttachmentFile models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Practice.PracticeAttachmentFile;

public interface IPracticeAttachmentFileRepository : IGenericRepository<Model.Practice.PracticeAttachmentFile, int>
{
}
