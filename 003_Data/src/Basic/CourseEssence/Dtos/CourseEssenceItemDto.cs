/*
 * One course essence row; TotalCount stays 0 unless the executed query returns that column.
 */
namespace Data.Basic.CourseEssence.Dtos;

public class CourseEssenceItemDto
{
    public int CourseEssenceId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
