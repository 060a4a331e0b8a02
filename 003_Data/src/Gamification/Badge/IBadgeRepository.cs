/*
 * Badge repository contract adding a lookup of one user's best badge.
 */
using Data.Repository;

namespace Data.Gamification.Badge;

public interface IBadgeRepository : IGenericRepository<Model.Gamification.Badge, int>
{
    Model.Gamification.Badge GetBestBadge(int userId);
}
