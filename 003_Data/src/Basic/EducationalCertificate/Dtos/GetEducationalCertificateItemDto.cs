/*
 * One educational certificate row; TotalCount stays 0 unless the query returns that column.
 */
namespace Data.Basic.EducationalCertificate.Dtos;

public class GetEducationalCertificateItemDto
{
    public int EducationalCertificateId{ get; set; }
    public string Title{ get; set; }
    public string Code{ get; set; }
    public int TotalCount { get; set; }
}
