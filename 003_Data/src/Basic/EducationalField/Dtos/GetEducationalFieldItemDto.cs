/*
 * One educational field row; TotalCount stays 0 unless the query returns that column.
 */
namespace Data.Basic.EducationalField.Dtos;

public class GetEducationalFieldItemDto
{
    public int EducationalFieldId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
