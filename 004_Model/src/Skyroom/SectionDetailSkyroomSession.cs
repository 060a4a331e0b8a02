/*
 * Scheduled Skyroom session for a section detail. It holds a required StartDate, an integer
 * Duration, a title and description, an optional score, and the SkyroomId of the room used.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Model.Skyroom
{
    [Table("SectionDetailSkyroomSession", Schema = "Skyroom")]
    public class SectionDetailSkyroomSession : BaseModel
    {
        [Key]
        public int SectionDetailSkyroomSessionId { get; set; }
        public DateTime StartDate { get; set; }

        public int Duration { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public int SectionDetailId { get; set; }

        /// <summary>
        /// Null means the session carries no score.
        /// </summary>
        public float? Score { get; set; }

        public int SkyroomId { get; set; }
    }
}
