/*
 * Holds one row of GetVideoDetail's query. Dapper maps by column name, so Url receives the
 * ContentName column and IsFree the IsSample flag.
 */
using Model.Attachment;
namespace Data.Attachment.AttachmentFile.Dto;

public class GetVideoDetailDto:BaseActivityDto
{
    public string FileName { get; set; }
    public double FileSize { get; set; }
    public string FileTitle { get; set; }
    public string Url { get; set; }
    public string MimeType { get; set; }
    public int AttachmentFileId{ get; set; }
    public bool IsPublic { get; set; }
    public bool IsFree { get; set; }
}
