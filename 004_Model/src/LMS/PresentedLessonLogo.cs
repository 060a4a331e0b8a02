/*
 * Maps LMS.PresentedLessonLogo rows: an image title and path for a PresentedLessonId, plus an
 * AttachmentFileId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.LMS;

[Table(nameof(PresentedLessonLogo), Schema = "LMS")]
public class PresentedLessonLogo : BaseModel
{
    public int PresentedLessonLogoId { get; set; }
    public string ImageTitle { get; set; }
    public string ImagePath { get; set; }
    public int PresentedLessonId { get; set; }
    public int AttachmentFileId { get; set; }
}
