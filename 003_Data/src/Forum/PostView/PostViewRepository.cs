/*
 * Exposes post views through the generic integer-keyed repository, with no added queries.
 */
using Model.Forum;
using Data.Repository;


namespace Data.Forum.PostView;

public class PostViewRepository : GenericRepository<Model.Forum.PostView, int>, IPostViewRepository
{

}
