/*
 * Link rows between project answers and attachment files, added or removed by the attachment id
 * first and the answer id second.
 */
using Data.Repository;

namespace Data.Project.ProjectAnswerAttachmentFile;

public interface IProjectAnswerAttachmentFileRepository : IGenericRepository<Model.Project.ProjectAnswerAttachmentFile,int>
{
    void AddByParameter(int attachmentId, int projectAnswerId);
    void DeleteByParameter(int attachmentFileId, int projectAnswerId);
}
