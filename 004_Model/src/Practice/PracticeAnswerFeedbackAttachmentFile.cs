/*
 * Link row attaching a file to a practice answer feedback entry, without BaseModel timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Practice
{
    [Table("PracticeAnswerFeedbackAttachmentFile" , Schema = "Practice")]
    public class PracticeAnswerFeedbackAttachmentFile
    {
        public int PracticeAnswerFeedbackId { get; set; }

        public int AttachmentFileId { get; set; }
    }
}
