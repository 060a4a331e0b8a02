using Service.Attachment.AttachmentFile.Request;
using Service.Attachment.AttachmentFile.Response;

namespace Service.Attachment.AttachmentFile;

public interface IAttachmentFileService
{
    /// <summary>
    /// Records a file the caller has stored on the FTP server; the response carries its id.
    /// </summary>
    AddAttachmentFileResponse AddAttachmentFile(AddAttachmentFileRequest request);

    /// <summary>
    /// Deletes the file's record (the caller has removed the file from the FTP server).
    /// </summary>
    Framework.Base.BaseResponse DeleteAttachmentFile(DeleteAttachmentFileRequest request);

    /// <summary>
    /// The file's record; AttachmentFile is null when there is none.
    /// </summary>
    GetAttachmentFileResponse GetAttachmentFile(GetAttachmentFileRequest request);

    /// <summary>
    /// The presented lesson whose learning path holds the file; 0 when none does.
    /// </summary>
    int FindAttachmentPresentedLessonId(int attachmentFileId);

    /// <summary>
    /// The video of a section detail of the presented lesson, with whether the user has completed it.
    /// </summary>
    GetVideoDetailResponse GetVideoDetail(GetVideoDetailRequest request);

    /// <summary>
    /// As GetVideoDetail, for a public video (one of the content repository).
    /// </summary>
    GetVideoDetailResponse GetVideoDetailFromContentRepository(GetVideoDetailRequest request);

    /// <summary>
    /// As GetVideoDetail, for a video of a free (sample) section detail.
    /// </summary>
    GetVideoDetailResponse GetFreeAttachmentFile(GetVideoDetailRequest request);

    /// <summary>
    /// Marks the file completed by the user, once, and gives him the file's score when it has one.
    /// </summary>
    Framework.Base.BaseResponse CompleteVideo(CompleteVideoRequest request);
}
