/*
 * Generic int-keyed repository for attachment mime type records, with no extra members.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.AttachmentMimeType;

public class AttachmentMimeTypeRepository:GenericRepository<Model.Attachment.AttachmentMimeType, int>,IAttachmentMimeTypeRepository
{
}
