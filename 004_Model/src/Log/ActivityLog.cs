/*
 * Maps Log.ActivityLog rows: who acted (UserId, BranchId), from where (IP addresses, forwarding
 * headers, user agent, machine and Windows names), on what (EntityType, EntityId), how
 * (ActivityLogType, TemplateId) and when (CreateDateTime).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Log;

[Table(nameof(ActivityLog), Schema = "Log")]
public class ActivityLog
{
    [Key]
    public long ActivityLogId { get; set; }
    public int? UserId { get; set; }
    public int? BranchId { get; set; }
    public string? UserIpAddress { get; set; }
    public string? ServerIpAddress { get; set; }
    /// <summary>
    /// A nullable int column, not the EntityType class in this namespace.
    /// </summary>
    public int? EntityType { get; set; }
    public int? EntityId { get; set; }
    public DateTime CreateDateTime { get; set; }
    public int ActivityLogType { get; set; }
    public string? GotoUrl { get; set; }
    public string? ComputerName { get; set; }
    public string? WindowsUserName { get; set; }
    public string? CurrentUrl { get; set; }
    public int TemplateId { get; set; }
    public string? JsonValues { get; set; }
    public string? DeleteReport { get; set; }
    public string? RequestUserAgent { get; set; }
    public string? XForwardedFor { get; set; }
    public string? XProxyUserIp { get; set; }
    public string? SystemVersion { get; set; }
    public int? SystemTypeId { get; set; }
}
