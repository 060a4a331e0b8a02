/*
 * Repository contract for int-keyed ProjectAttachmentFile models, adding nothing to
 * IGenericRepository.
 */
using Data.Repository;

namespace Data.Project.ProjectAttachmentFile;

public interface IProjectAttachmentFileRepository : IGenericRepository<Model.Project.ProjectAttachmentFile, int>
{
}
