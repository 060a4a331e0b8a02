/*
 * Lists one page of the users who disliked a post, reusing the like-list DTO. Rows are ordered by
 * user id, so the paging clause added by the helper cuts a stable sequence.
 */
using Dapper;
using Data.Forum.PostLike.Dtos;
using Framework.Helper;
using Model.Forum;
using Data.Repository;

namespace Data.Forum.PostDisLike;

public class PostDisLikeRepository : GenericRepository<Model.Forum.PostDisLike, int>, IPostDisLikeRepository
{
    public List<UsersLikedDto>? GetUsersDislikedPost(int postId, int pageNumber, int pageSize)
    {
        var sql = @$"SELECT u.Username, u.FirstName,u.LastName,u.UserId Id
                            FROM Forum.PostDisLike pl INNER JOIN Membership.[User] u ON pl.UserId = u.UserId
                            WHERE  pl.PostId=@PostId order by Id ";
        // Helper.Paging takes the page size before the page number, the reverse of this method's
        // parameter order.
        sql += Helper.Paging(pageSize, pageNumber);
        return GetConnection.Query<UsersLikedDto>(sql, param: new { PostId = postId }).ToList();

    }

}
