/*
 * One education method row; TotalCount stays 0 unless the query supplies it.
 */
namespace Data.Basic.EducationMethod.Dtos;

public class GetEducationMethodItemDto
{
    public int EducationMethodId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
