/*
 * Int-keyed generic repository contract for ContentActivityStatus, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.ContentActivityStatus;

public interface IContentActivityStatusRepository : IGenericRepository<Model.Attachment.ContentActivityStatus, int>
{
}
