/*
 * Gives attachment activity status records the inherited generic int-keyed repository operations,
 * with no queries of its own.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.AttachmentActivityStatus;

public class AttachmentActivityStatusRepository : GenericRepository<Model.Attachment.AttachmentActivityStatus,int>,IAttachmentActivityStatusRepository
{
}
