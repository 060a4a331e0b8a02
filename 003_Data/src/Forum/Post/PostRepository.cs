using Model.Forum;
using Data.Repository;


namespace Data.Forum.Post;

/// <summary>
/// Uses only the members inherited from GenericRepository, keyed by int, with nothing of its own.
/// </summary>
public class PostRepository : GenericRepository<Model.Forum.Post, int>, IPostRepository
{

}
