/*
 * Repository for OnlineUsersHistory rows, adding nothing beyond the generic base repository.
 */
using Data.Repository;
using Model.Membership;

namespace Data.Membership.OnlineUsersHistory;

#region Implementations

public class OnlineUsersHistoryRepository : GenericRepository<Model.Membership.OnlineUsersHistory, int>, IOnlineUsersHistoryRepository
{

}
#endregion
