/*
 * Maps the LMS.Term table: title, code, description, optional start and end dates, a BranchId,
 * four bool flags and a ResourceId Guid.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LMS;

[Table("Term", Schema = "LMS")]
public class Term : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int TermId { get; set; }
    #endregion
    #region *** Primary Props ***
    public string TermTitle { get; set; }
    public string TermCode { get; set; }
    public string TermDescription { get; set; }
    /// <summary>
    /// Both dates are nullable, and the class does not check their order.
    /// </summary>
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int BranchId { get; set; }
    public bool IsGlobal { get; set; }
    public bool IsAbledToDownloadForStudent { get; set; }
    public bool IsAbledToViewForStudent { get; set; }
    public bool ScoreOutOfTwenty { get; set; }
    /// <summary>
    /// Translation also carries a Guid property with this same name.
    /// </summary>
    public Guid ResourceId { get; set; }

    #endregion
    #endregion
}
