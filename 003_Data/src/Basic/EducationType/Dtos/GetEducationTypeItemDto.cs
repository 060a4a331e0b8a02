/*
 * One education type row; TotalCount stays 0 unless the query supplies it.
 */
namespace Data.Basic.EducationType.Dtos;

public class GetEducationTypeItemDto
{
    public int EducationTypeId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
