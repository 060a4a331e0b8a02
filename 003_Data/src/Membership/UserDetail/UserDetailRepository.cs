/*
 * Repository for UserDetail rows, adding nothing to the generic base repository.
 */
using Data.Repository;
using Model.LMS;
using Model.Membership;

namespace Data.Membership.UserDetail;

#region Implementations

public class UserDetailRepository : GenericRepository<Model.Membership.UserDetail, int>, IUserDetailRepository
{

}
#endregion
