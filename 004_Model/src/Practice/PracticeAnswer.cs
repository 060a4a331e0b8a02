/*
 * A user's submitted answer text for a practice. IsRead and IsElected are nullable, so null is a
 * state distinct from false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Practice
{
    [Table("PracticeAnswer" , Schema = "Practice")]
    public class PracticeAnswer : BaseModel
    {
        [Key]
        public int PracticeAnswerId { get; set; }

        public int PracticeId { get; set; }

        public int UserId { get; set; }

        public string SentAnswer { get; set; }

        public bool? IsRead { get; set; }

        public bool? IsElected { get; set; }
    }
}
