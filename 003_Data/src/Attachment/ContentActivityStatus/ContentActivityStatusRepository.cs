/*
 * Gives content activity status records the inherited generic int-keyed repository, with no extra
 * queries.
 */
using Data.Attachment.Content;
using Data.Repository;
using Model.Attachment;
namespace Data.Attachment.ContentActivityStatus;

public class ContentActivityStatusRepository :GenericRepository<Model.Attachment.ContentActivityStatus,int>,IContentActivityStatusRepository
{
}
