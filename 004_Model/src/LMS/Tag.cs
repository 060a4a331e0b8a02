/*
 * Maps the LMS.Tag table: an int TagId key, a title and a BranchId; PresentedLessonTag carries
 * TagId by the same name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.LMS;

[Table("Tag", Schema = "LMS")]
public class Tag : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int TagId { get; set; }
    #endregion
    #region *** Primary Props ***
    public string Title { get; set; }
    public int BranchId { get; set; }
    #endregion

    #endregion

}
