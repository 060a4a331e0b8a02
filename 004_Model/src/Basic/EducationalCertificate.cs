/*
 * Maps a row of the EducationalCertificate table in the Basic schema, holding its id, title, code
 * and BranchId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Basic;

[Table("EducationalCertificate", Schema = "Basic")]
public class EducationalCertificate : BaseModel
{
    public int EducationalCertificateId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int BranchId { get; set; }
}
