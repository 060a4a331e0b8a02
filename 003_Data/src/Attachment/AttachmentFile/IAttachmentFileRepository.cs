/*
 * Attachment file repository contract adding a per-user video detail lookup, a nullable
 * presented-lesson lookup for a file, and an existence check over a list of ids.
 */
using Data.Attachment.AttachmentFile.Dto;
using Data.Exam.Exam.Dtos;
using Data.Repository;

namespace Data.Attachment.AttachmentFile;

public interface IAttachmentFileRepository : IGenericRepository<Model.Attachment.AttachmentFile, int>
{
    GetVideoDetailDto GetVideoDetail(int branchId, int presentedLessonId, int sectionDetailId, int userId);
    int? FindAttachmentPresentedLessonId(int attachmentFileId);
    bool IsAttachmentExist(List<int> attachmentIds);
}
