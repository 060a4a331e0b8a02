/*
 * Entity Framework mapping for the Log.ActivityLog table, one row per logged user action. It
 * records the user and branch, where the request came from (user and server IP, computer and
 * Windows user names, user agent, forwarded-for headers), when it happened, the entity involved,
 * the ActivityLogType and TemplateId, and extra data in JsonValues.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Log.Model
{
    // ReSharper disable once InconsistentNaming
    [Table("ActivityLog", Schema = "Log")]
    public class ActivityLog 
    {
        [Key]
        public long ActivityLogId { get; set; }
        /// <summary>
        /// Required on a nullable int makes validation reject a null UserId, even though the
        /// property type allows null.
        /// </summary>
        [Required]
        public int? UserId { get; set; }
        public int? BranchId { get; set; }
        [Required]
        [StringLength(150)]
        public string UserIpAddress { get; set; }
        [Required]
        [StringLength(150)]
        public string ServerIpAddress { get; set; }
        public int? EntityType { get; set; }
        public int? EntityId { get; set; }
        [Required]
        public DateTime CreateDateTime { get; set; }
        [Required]
        public int ActivityLogType { get; set; }
        public string GotoUrl { get; set; }
        public string ComputerName { get; set; }
        public string WindowsUserName { get; set; }
        public string CurrentUrl { get; set; }
        [Required]
        public int TemplateId { get; set; }
        public string JsonValues { get; set; }
        public string DeleteReport { get; set; }
        [MaxLength(1000)]
        public string RequestUserAgent { get; set; }
        public string XForwardedFor { get; set; }
        public string XProxyUserIp { get; set; }
        public string SystemVersion { get; set; }
        public int? SystemTypeId { get; set; }
    }
}
