/*
 * Lists which mime types are allowed for each attachment destination within one branch. It joins
 * the validation rows to their mime type records and filters on the mime type's BranchId.
 */
using Dapper;
using Data.Attachment.AttachmentMimeTypeValidation.Dto;
using Data.Repository;
using Framework.Enums;
using Model.Attachment;
namespace Data.Attachment.AttachmentMimeTypeValidation;

public class AttachmentMimeTypeValidationRepository: GenericRepository<Model.Attachment.AttachmentMimeTypeValidation, int>, IAttachmentMimeTypeValidationRepository
{
    public List<GetAllByMimeType> GetAllByMimeType(int branchId)
    {
        var sql = @"SELECT  AMV.Destination,AM.MimeType
         FROM [Attachment].[AttachmentMimeTypeValidation] AMV
         inner join [Attachment].[AttachmentMimeType] AM on AM.AttachmentMimeTypeId=AMV.MimeTypeId
         where AM.BranchId=@BranchId";
        using (var connection = GetConnection)
        {
            // Each row pairs one destination with one mime type string, so a destination with
            // several allowed types appears once per type. An empty list means the branch has no
            // rules.
            return connection.Query<GetAllByMimeType>(sql, new { BranchId = branchId }).ToList();
        }
    }
}
