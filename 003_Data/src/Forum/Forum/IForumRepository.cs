/*
 * Int-keyed generic repository contract for Forum, with no members of its own.
 */
using Data.Repository;

namespace Data.Forum.Forum;

public interface IForumRepository : IGenericRepository<Model.Forum.Forum, int>
{
}
