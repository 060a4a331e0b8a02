/*
 * Records a certificate held by a user, keeping both the recipient's UserId and the CreatorUserId
 * of whoever created the row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Certificate;

[Table("UserCertificate", Schema = "Certificate")]
public class UserCertificate : BaseModel
{
    [Key]
    public int UserCertificateId { get; set; }
    public int UserId { get; set; }
    public int CreatorUserId { get; set; }
    public int CertificateId { get; set; }
}
