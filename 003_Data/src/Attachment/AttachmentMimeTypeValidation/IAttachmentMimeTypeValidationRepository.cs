/*
 * Mime type validation repository contract adding one query that returns a branch's entries as
 * GetAllByMimeType items.
 */
using Data.Attachment.AttachmentMimeTypeValidation.Dto;
using Data.Repository;

namespace Data.Attachment.AttachmentMimeTypeValidation;

public interface IAttachmentMimeTypeValidationRepository : IGenericRepository<Model.Attachment.AttachmentMimeTypeValidation, int>
{
    List<GetAllByMimeType> GetAllByMimeType(int branchId);
}
