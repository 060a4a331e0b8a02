/*
 * Gives attachment restriction records the inherited generic int-keyed repository, adding nothing.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.AttachmentRestriction;

public class AttachmentRestrictionRepository:GenericRepository<Model.Attachment.AttachmentRestriction,int>,IAttachmentRestrictionRepository
{
}
