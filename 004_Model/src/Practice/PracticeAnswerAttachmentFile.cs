/*
 * Link row attaching a stored file to a practice answer, with no timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Practice
{
    [Table("PracticeAnswerAttachmentFile" , Schema = "Practice")]

    public class PracticeAnswerAttachmentFile
    {
        public int PracticeAnswerId { get; set; }

        public int AttachmentFileId { get; set; }
    }
}
