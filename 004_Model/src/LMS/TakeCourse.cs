/*
 * Maps the LMS.TakeCourse table: capacity, price, refund, duration and date settings for a
 * PresentedLessonId and a RoleId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Model.LMS;

[Table("TakeCourse", Schema = "LMS")]
public class TakeCourse : BaseModel
{
    #region Properties

    #region *** Primary Keys ***
    [Key]
    public int TakeCourseId { get; set; }
    #endregion
    #region *** Primary Props ***
    public string Title { get; set; }
    public int? Capacity { get; set; }
    /// <summary>
    /// Price and PriceToShow are separate nullable floats; the class keeps no relation between
    /// them.
    /// </summary>
    public float? Price { get; set; }
    public int? Duration { get; set; }
    public bool? IsRefundable { get; set; }
    public int? RefundDuration { get; set; }
    public bool? IsAutomatic { get; set; }
    /// <summary>
    /// IsActive is the only non-nullable bool here, so it is false on a new object.
    /// </summary>
    public bool IsActive { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int PresentedLessonId { get; set; }
    public int RoleId { get; set; }
    public float? PriceToShow { get; set; }
    #endregion

    #endregion
}
