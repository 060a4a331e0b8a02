/*
 * Row shape for the unnecessary-course-reason list; Dapper fills properties from query columns
 * with matching names.
 */
using Framework.DTOs;

namespace Data.Basic.UnnecessaryCourseReason.Dtos;

public class GetUnnecessaryCourseReasonItemDto 
{
    public int UnnecessaryCourseReasonId { get; set; }
    public string Title { get; set; }
    public string Code { get; set; }
    public int TotalCount { get; set; }
}
