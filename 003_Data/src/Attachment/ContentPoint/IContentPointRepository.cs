/*
 * Int-keyed generic repository contract for ContentPoint, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.ContentPoint;

public interface IContentPointRepository : IGenericRepository<Model.Attachment.ContentPoint, int>
{
}
