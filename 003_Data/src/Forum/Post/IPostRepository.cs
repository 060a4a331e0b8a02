using Data.Repository;

namespace Data.Forum.Post;

public interface IPostRepository : IGenericRepository<Model.Forum.Post, int>
{
}
