/*
 * One course request reason row; TotalCount stays 0 unless returned by the query.
 */
namespace Data.Basic.CourseRequestReason.Dtos;

public class GetCourseRequestReasonItemDto
{
    public int CourseRequestReasonId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
