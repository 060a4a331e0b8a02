/*
 * Integer point value stored per user and practice, linked by PracticeId and UserId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Practice;
[Table("PracticePoint", Schema = "Practice")]
public class PracticePoint : BaseModel
{
    public int PracticePointId { get; set; }

    public int PracticeId { get; set; }

    public int UserId { get; set; }

    public int Point { get; set; }
}
