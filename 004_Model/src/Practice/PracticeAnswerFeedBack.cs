/*
 * Feedback text written on one practice answer, referenced by PracticeAnswerId, with the inherited
 * timestamps.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Practice;
[Table("PracticeAnswerFeedBack" , Schema = "Practice")]
public class PracticeAnswerFeedBack:BaseModel
{
    public int PracticeAnswerFeedbackId { get; set; }

    public int PracticeAnswerId { get; set; }

    public string Feedback { get; set; }
}
