/*
 * Gives attachment file score records the inherited generic int-keyed repository, adding nothing.
 */
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.AttachmentFileScore;

public class AttachmentFileScoreRepository: GenericRepository<Model.Attachment.AttachmentFileScore,int>,IAttachmentFileScoreRepository
{
}
