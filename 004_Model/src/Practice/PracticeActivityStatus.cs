/*
 * Per-user progress row for a practice, holding a numeric Status code and an IsViewed flag, keyed
 * by PracticeActivityStatusId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Practice;

[Table("PracticeActivityStatus" , Schema = "Practice")]
public class PracticeActivityStatus : BaseModel
{
    [Key]
    public int PracticeActivityStatusId { get; set; }

    public int PracticeId { get; set; }

    public int UserId { get; set; }

    public int Status { get; set; }

    public bool IsViewed { get; set; }
}
