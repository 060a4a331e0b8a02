/*
 * Project attachment file repository with only the inherited generic operations.
 */
using Data.Repository;
using Model.Project;

namespace Data.Project.ProjectAttachmentFile;

public class ProjectAttachmentFileRepository : GenericRepository<Model.Project.ProjectAttachmentFile, int>,
    IProjectAttachmentFileRepository
{
}
