/*
 * Manages the link rows between practice answers and attachment files, adding or deleting one link
 * by its two ids.
 */
using Data.Repository;

namespace Data.Practice.PracticeAnswerAttachmentFile;

public interface IPracticeAnswerAttachmentFileRepository : IGenericRepository<Model.Practice.PracticeAnswerAttachmentFile,int>
{
    void AddByParameter(int AttachmentFileId, int PracticeAnswerId);
    void DeleteByParameter(int AttachmentFileId, int PracticeAnswerId);
}
