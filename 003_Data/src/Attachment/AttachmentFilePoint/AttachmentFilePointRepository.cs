/*
 * Gives attachment file point records the inherited generic int-keyed repository, adding nothing.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.AttachmentFilePoint;

public class AttachmentFilePointRepository: GenericRepository<Model.Attachment.AttachmentFilePoint,int>,IAttachmentFilePointRepository
{
}
