using Framework.Utility;

namespace Service.Attachment.AttachmentFile.Dto;

/// <summary>
/// A file of a practice, a project or an answer, with its address on the CDN.
/// </summary>
public class AttachmentFileItem
{
    public int AttachmentFileId { get; set; }
    public string FileName { get; set; }
    public string FileTitle { get; set; }
    public long FileSize { get; set; }
    public string MimeType { get; set; }
    public string Url { get; set; }

    /// <summary>
    /// The files of the given ids (none for no ids), with their addresses on the branch's CDN.
    /// </summary>
    public static List<AttachmentFileItem> List(Data.UnitOfWork.IUnitOfWork unitOfWork, IEnumerable<int> ids, int branchId, string cdnUrl)
    {
        var idList = ids.ToList();
        if (idList.Count == 0)
            return new List<AttachmentFileItem>();
        return unitOfWork.AttachmentFileRepository.GetList("where AttachmentFileId in @Ids", new { Ids = idList })
            .Select(a => new AttachmentFileItem
            {
                AttachmentFileId = a.AttachmentFileId,
                FileName = a.FileName,
                FileTitle = a.FileTitle,
                FileSize = a.FileSize,
                MimeType = a.MimeType,
                Url = Converter.GenerateUrlByCdnUrlAndBranchId(branchId, cdnUrl, a.ContentName)
            }).ToList();
    }
}
