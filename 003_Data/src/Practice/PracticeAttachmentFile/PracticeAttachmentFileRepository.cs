/*
 * Practice attachment file repository, adding nothing to the inherited generic operations.
 */
using Data.Repository;
using Model.Practice;

namespace Data.Practice.PracticeAttachmentFile;

public class PracticeAttachmentFileRepository : GenericRepository<Model.Practice.PracticeAttachmentFile, int>,
    IPracticeAttachmentFileRepository
{
}
