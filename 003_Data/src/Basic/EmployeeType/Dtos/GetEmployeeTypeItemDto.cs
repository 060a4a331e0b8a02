/*
 * One employee type row; TotalCount stays 0 unless the query supplies it.
 */
namespace Data.Basic.EmployeeType.Dtos;

public class GetEmployeeTypeItemDto
{
    public int EmployeeTypeId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
