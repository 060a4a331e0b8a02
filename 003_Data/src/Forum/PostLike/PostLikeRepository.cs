/*
 * Lists one page of the users who liked a post. Rows are ordered by user id, so the paging clause
 * the helper appends cuts a stable sequence.
 */
using Dapper;
using Data.Forum.PostLike.Dtos;
using Framework.Helper;
using Model.Forum;
using Data.Repository;

namespace Data.Forum.PostLike;

public class PostLikeRepository : GenericRepository<Model.Forum.PostLike, int>, IPostLikeRepository
{
    public List<UsersLikedDto>? GetUsersLikedPost(int postId, int pageNumber, int pageSize)
    {
        var sql = @$"SELECT u.Username, u.FirstName,u.LastName,u.UserId Id
                            FROM Forum.PostLike pl INNER JOIN Membership.[User] u ON pl.UserId = u.UserId
                            WHERE  pl.PostId=@PostId order by Id ";
        // Helper.Paging takes the page size first and the page number second.
        sql += Helper.Paging(pageSize, pageNumber);
        return GetConnection.Query<UsersLikedDto>(sql, param: new { PostId = postId }).ToList();

    }
}
