using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Bralenex;

[Table("BralenexCompletionCondition", Schema = "Bralenex")]
public class BralenexCompletionCondition : BaseModel
{
    /// <summary>
    /// Each row belongs to exactly one session through SectionDetailBralenexSessionId, a one-to-one
    /// link.
    /// </summary>
    [Key]
    public int BralenexCompletionConditionId { get; set; }

    /// <summary>
    /// شرط تکمیل شدن فعالیت کلاس آنلاین
    /// </summary>
    public int Condition { get; set; }

    /// <summary>
    /// درصد زمان حضور در فعالیت کلاس آنلاین برای شرط قابلیت تکمیل ثبت فعالیت
    /// </summary>
    public int? PercentageOfRequiredTime { get; set; }

    /// <summary>
    /// شناسه فعالیت جلسه تعیین شده در کلاس آونلاین رابطه یک به یک 
    /// </summary>
    public int SectionDetailBralenexSessionId { get; set; }
}
