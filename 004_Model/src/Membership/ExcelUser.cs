/*
 * Maps Membership.ExcelUser rows, whose personal fields are all nullable strings. This includes
 * BirthDate and Gender, which UserDetail stores as DateTime? and int?. Those two values therefore
 * have to be parsed before they can be copied into UserDetail.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(ExcelUser), Schema = "Membership")]
public class ExcelUser : BaseModel
{
    public int Id { get; set; }
    public int? Row { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? Email { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? IdentificationNumber { get; set; }
    public string? BirthDate { get; set; }
    public string? Mobile { get; set; }
    public string? FatherName { get; set; }
    public string? NationalCode { get; set; }
    public string? Gender { get; set; }
    public string? Code { get; set; }
    public string? PassportNumber { get; set; }
    public string? TranslationFirstName { get; set; }
    public string? TranslationLastName { get; set; }
    /// <summary>
    /// A single string; nothing in this class splits it into separate codes.
    /// </summary>
    public string? DepartmentCodes { get; set; }
    /// <summary>
    /// The existence flags, IsManager and BranchId are nullable, so null is a state distinct from
    /// false.
    /// </summary>
    public bool? UsernameExist { get; set; }
    public bool? EmailExist { get; set; }
    public bool? MobileExist { get; set; }
    public bool? DepartmentExist { get; set; }
    public bool? IsManager { get; set; }
    public int? BranchId { get; set; }
    public string? UnHashPassword { get; set; }
}
