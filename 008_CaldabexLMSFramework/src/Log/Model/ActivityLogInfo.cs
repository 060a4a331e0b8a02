/*
 * Maps the table named "Log.ActivityLogInfo". Each row ties an ActivityLog and an OrderTemplate to
 * one entity id and entity type id, and all four are required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Log.Model
{
    [Table("Log.ActivityLogInfo")]
    public class ActivityLogInfo
    {
        [System.ComponentModel.DataAnnotations.Key]
        public long ActivityLogInfoId { get; set; }
        [Required]
        public long ActivityLogId { get; set; }
        [Required]
        public long OrderTemplateId { get; set; }
        [Required]
        public int EntityId { get; set; }
        [Required]
        public int EntityTypeId { get; set; }

    }
}
