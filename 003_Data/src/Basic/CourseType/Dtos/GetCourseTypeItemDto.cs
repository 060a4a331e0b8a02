/*
 * One course type row; TotalCount stays 0 unless the query returns it.
 */
namespace Data.Basic.CourseType.Dtos;

public class GetCourseTypeItemDto
{
    public int CourseTypeId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
