/*
 * Maps Log.ErrorLog, one row per recorded error. Each row holds a short and a full message, client
 * and server IP, the user, page URL, referrer, browser and user agent, the branch, and the entity
 * involved, both by id and by title.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Log.Model
{
    [Table("ErrorLog", Schema = "Log")]
    public class ErrorLog 
    {
        [System.ComponentModel.DataAnnotations.Key]
        public long LogId { get; set; }
        public string ShortMessage { get; set; }
        public string FullMessage { get; set; }
        [Required]
        [StringLength(150)]
        public string UserIpAddress { get; set; }
        [Required]
        [StringLength(150)]
        public string ServerIpAddress { get; set; }
        /// <summary>
        /// UserId is optional here. UserName and Browser are capped at 50 characters and PageUrl at
        /// 4000, so longer values fail validation or saving.
        /// </summary>
        public int? UserId { get; set; }
        [StringLength(50)]
        public string UserName { get; set; }
        [StringLength(4000)]
        public string PageUrl { get; set; }
        public int? BranchId { get; set; }
        [StringLength(50)]
        public string Browser { get; set; }
        public string UrlReferer { get; set; }
        public string EntityTypeTitle { get; set; }
        public int? EntityTypeId { get; set; }
        public int? EntityId { get; set; }
        public string EntityTitle { get; set; }
        /// <summary>
        /// CreateDateTime has no Required attribute, but as a non-nullable DateTime it always has a
        /// value: DateTime.MinValue when it is not set.
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        [MaxLength(1000)]
        public string RequestUserAgent { get; set; }
        public int? SystemTypeId { get; set; }
    }
}
