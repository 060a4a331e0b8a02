/*
 * Int-keyed generic repository contract for OnlineUsersHistory, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.OnlineUsersHistory;

public interface IOnlineUsersHistoryRepository : IGenericRepository<Model.Membership.OnlineUsersHistory, int>
{
}
