/*
 * Exposes forums through the generic integer-keyed repository, with no added queries.
 */
using Model.Forum;
using Data.Repository;


namespace Data.Forum.Forum;

public class ForumRepository : GenericRepository<Model.Forum.Forum, int>, IForumRepository
{

}
