/*
 * Point repository contract adding the users' points for a branch and one user's points in that
 * branch.
 */
using Data.Gamification.Point.Dtos;
using Data.Repository;

namespace Data.Gamification.Point;

public interface IPointRepository : IGenericRepository<Model.Gamification.Point, int>
{
    List<UserPointItem> UsersPoint(int branchId);
    UserPointItem UserPoint(int branchId, int userId);
}
