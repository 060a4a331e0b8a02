/*
 * Repository contract for int-keyed UserDetail models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserDetail;

public interface IUserDetailRepository : IGenericRepository<Model.Membership.UserDetail, int>
{
}
