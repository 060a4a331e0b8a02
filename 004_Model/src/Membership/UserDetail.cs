/*
 * Maps Membership.UserDetail rows, the personal fields for a UserId, keyed by UserDetailId.
 * BirthDate is DateTime? and Gender is int?, while ExcelUser holds both as strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserDetail), Schema = "Membership")]
public class UserDetail : BaseModel
{
    [Key]
    public int UserDetailId { get; set; }
    public string? IdentificationNumber { get; set; }
    public DateTime? BirthDate { get; set; }
    public string? Mobile { get; set; }
    public string? FatherName { get; set; }
    public string? NationalCode { get; set; }
    public int? Gender { get; set; }
    public string? Code { get; set; }
    public int UserId { get; set; }
}
