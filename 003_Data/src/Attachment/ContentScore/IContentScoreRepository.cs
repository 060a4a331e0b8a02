/*
 * Int-keyed generic repository contract for ContentScore, with no members of its own.
 */
using Data.Repository;

namespace Data.Attachment.ContentScore;

public interface IContentScoreRepository : IGenericRepository<Model.Attachment.ContentScore, int>
{
}
