/*
 * Maps Membership.UserInformation rows for a UserId, holding contact, birth year, location and
 * expert fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Model.Membership;

[Table(nameof(UserInformation), Schema = "Membership")]
public class UserInformation : BaseModel
{
    public int UserInformationId { get; set; }
    public string Mobile { get; set; }
    public string MedicalCouncil { get; set; }
    public int YearOfBirth { get; set; }
    /// <summary>
    /// Sex is a bool, so only two values can be stored. YearOfBirth, ExpertLevel, ProvinceId and
    /// CityId are value types and are 0 until set.
    /// </summary>
    public bool Sex { get; set; }
    /// <summary>
    /// IsGovernmental and IsPrivate are independent flags; nothing here stops both being true.
    /// </summary>
    public bool IsGovernmental { get; set; }
    public bool IsPrivate { get; set; }
    public int ExpertLevel { get; set; }
    public string Village { get; set; }
    public string ExpertType { get; set; }
    public int ProvinceId { get; set; }
    public int CityId { get; set; }
    public int UserId { get; set; }
}
