/*
 * Maps Membership.User rows: login data, account flags, name fields, activity dates and
 * one-time-code state. Username, Password, Email, SecurityQuestion and Answer are non-nullable
 * strings, while every name field is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(User), Schema = "Membership")]
public class User : BaseModel
{
    [Key]
    public int UserId { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string Email { get; set; }
    public string SecurityQuestion { get; set; }
    public string Answer { get; set; }
    /// <summary>
    /// IsLockedOut and IsActive are separate flags; neither is derived from the other here.
    /// </summary>
    public bool IsLockedOut { get; set; }
    public bool IsActive { get; set; }
    public DateTime? LastLoginDate { get; set; }
    public DateTime? LastPasswordChangeDate { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? IdentityCode { get; set; }
    public string? FullName { get; set; }
    public bool IsEmailConfirmed { get; set; }
    public Guid ResourceId { get; set; }
    public string? PassportNumber { get; set; }
    public string? DisplayName { get; set; }
    public int? CreateType { get; set; }
    public bool? ValidatedWithCaldabexLMS { get; set; }
    public DateTime? LastActivityDate { get; set; }
    public DateTime? TokenCreationDate { get; set; }
    /// <summary>
    /// OtpCode and OtpExpireDate are nullable. OtpCodeSendCount is a plain int, which is 0 on a new
    /// object.
    /// </summary>
    public int? OtpCode { get; set; }
    public DateTime? OtpExpireDate { get; set; }
    public int OtpCodeSendCount { get; set; }
    public string? Biography { get; set; }
}
