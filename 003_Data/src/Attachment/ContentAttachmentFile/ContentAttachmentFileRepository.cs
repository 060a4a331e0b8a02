/*
 * Gives content attachment file links the inherited generic int-keyed repository, adding nothing.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.ContentAttachmentFile;

public class ContentAttachmentFileRepository: GenericRepository<Model.Attachment.ContentAttachmentFile,int>, IContentAttachmentFileRepository
{
}
