/*
 * Survey attached to an owning entity by EntityType and EntityId, with an optional score and date
 * window and an IsMatrix mode flag. Result visibility is set through IsResultViewableToUsers,
 * ResultViewType and ResultViewDate.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Model.Survey;

[Table("Survey", Schema = "Survey")]

public class Survey : BaseModel
{
    [Key]
    public int SurveyId { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public float? Score { get; set; }

    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public bool IsResultViewableToUsers { get; set; }

    public bool IsMatrix { get; set; }

    public int EntityType { get; set; }

    public int EntityId { get; set; }

    /// <summary>
    /// Nullable flags, so null is a third state beside true and false.
    /// </summary>
    public bool? EditableAfterAnswering { get; set; }

    public bool? AddComments { get; set; }

    public int? ResultViewType { get; set; }

    public DateTime? ResultViewDate { get; set; }
}
