/*
 * Describes a stored attachment, with its file name, display title, size, content name, optional
 * MIME type, description, publish and expiry dates, order and page hints, and optional owner.
 * Fields under the Content region hold a type code, a public flag, a score, a start/end window and
 * a nullable completion flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Attachment;

[Table("AttachmentFile", Schema = "Attachment")]
public class AttachmentFile : BaseModel
{
    [Key]
    public int AttachmentFileId { get; set; }
    public string FileName { get; set; }
    public string FileTitle { get; set; }
    /// <summary>
    /// A long lets sizes pass the int limit of 2,147,483,647 bytes.
    /// </summary>
    public long FileSize { get; set; }
    public string ContentName { get; set; }
    public string? MimeType { get; set; }
    public string? Description { get; set; }
    public DateTime? PublishDate { get; set; }
    public DateTime? ExpireDate { get; set; }
    public int? OrderIndex { get; set; }
    public int? StartPageNumber { get; set; }
    public int? Duration { get; set; }
    /// <summary>
    /// Nullable, so a file need not be tied to any user.
    /// </summary>
    public int? UserId { get; set; }

    #region Content

    public int AttachmentFileType { get; set; }
    public bool IsPublic { get; set; }
    public float? Score { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public bool? IsCompleted { get; set; }

    #endregion
}
