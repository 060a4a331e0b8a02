/*
 * Row shape for GetCustomSurvey, which joins a survey to its SectionDetail. EntityType keeps its
 * default because that query does not select it.
 */
using System;
using Framework.Enums;

namespace Data.Survey.Survey.Dto;

public class CustomSurveyDto
{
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
    public bool EditableAfterAnswering { get; set; }
    public bool AddComments { get; set; }
    /// <summary>
    /// This is nullable so that a NULL ResultViewType column maps to null instead of to an enum
    /// value.
    /// </summary>
    public EResultViewType? ResultViewType { get; set; }
    public DateTime? ResultViewDate { get; set; }
    public int SectionDetailId { get; set; }
    public bool IsActive { get; set; }
}
