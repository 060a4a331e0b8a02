/*
 * Data transfer shape of a log entry keyed by a Guid through BaseDto. It carries message text,
 * IPs, the user, page, log type, branch and entity details. Unlike ErrorLog, it has no timestamp,
 * referrer or user agent.
 */
using System;
using Caldabex.LMS.Framework.Model;

namespace Caldabex.LMS.Framework.Logging.DTOs
{
    public class LogDto : BaseDto<Guid>
    {
        public string ShortMessage { get; set; }
        public string FullMessage { get; set; }
        public string UserIpAddress { get; set; }
        public string ServerIpAddress { get; set; }
        public int? UserId { get; set; }
        public string UserName { get; set; }
        public string PageUrl { get; set; }
        public string LogTypeTitle { get; set; }
        public int? BranchId { get; set; }
        public string BranchTitle { get; set; }
        public string Browser { get; set; }
        public string EntityTypeTitle { get; set; }
        public int? EntityTypeId { get; set; }
        public int? EntityId { get; set; }
        public string EntityTitle { get; set; }
    }
}
