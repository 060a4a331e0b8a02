using Microsoft.AspNetCore.Http;

namespace Framework.FTP.Request;

/// <summary>
/// An uploaded file and the record it is attached to.
/// </summary>
public class FileUploadRequest
{
    public IFormFile File { get; set; }
    public int ParentEntityTypeId { get; set; }
    public int ParentEntityId { get; set; }
    public int EntityTypeId { get; set; }
}
