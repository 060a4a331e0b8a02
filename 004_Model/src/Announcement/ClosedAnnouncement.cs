/*
 * Maps ClosedAnnouncement rows, each pairing an announcement id with a user id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Announcement
{
    [Table("ClosedAnnouncement", Schema = SchemaConstant.Announcement)]
    public class ClosedAnnouncement: BaseModel
    {
        /// <summary>
        /// Marks this id as the table's primary key.
        /// </summary>
        [Key]
        public int ClosedAnnouncementId { get; set; }
        public int AnnouncementId { get; set; }
        public int UserId { get; set; }
    }
}
