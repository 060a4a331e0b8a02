/*
 * Maps announcement rows in the Announcement schema: subject, body, an integer type code, an
 * optional date window, a display flag and an entity reference.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Announcement
{
    [Table("Announcement", Schema = SchemaConstant.Announcement)]
    public class Announcement : BaseModel
    {
        public int AnnouncementId { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// Either bound may be null.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool? IsPermanentDisplay { get; set; }
        public int? EntityType { get; set; }
        public int? EntityId { get; set; }
    }
}
