/*
 * Int-keyed generic repository contract for PostView, with no members of its own.
 */
using Data.Repository;

namespace Data.Forum.PostView;

public interface IPostViewRepository : IGenericRepository<Model.Forum.PostView, int>
{
}
