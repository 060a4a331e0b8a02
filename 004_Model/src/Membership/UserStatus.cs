/*
 * Maps Membership.UserStatus rows, each giving a UserId in a BranchId a UserStatusTypeId, with
 * optional start and end dates and a description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserStatus), Schema = "Membership")]
public class UserStatus : BaseModel
{
    [Key]
    public int UserStatusId { get; set; }
    public int UserId { get; set; }
    public int BranchId { get; set; }
    public int UserStatusTypeId { get; set; }
    /// <summary>
    /// Either date may be null, so a status can have an open start or an open end.
    /// </summary>
    public DateTime? StatusStartDate { get; set; }
    public DateTime? StatusEndDate { get; set; }
    public string? Description { get; set; }
}
