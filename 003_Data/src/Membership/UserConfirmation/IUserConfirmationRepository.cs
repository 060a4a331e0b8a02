/*
 * Repository contract for int-keyed UserConfirmation models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserConfirmation;

public interface IUserConfirmationRepository : IGenericRepository<Model.Membership.UserConfirmation, int>
{
}
