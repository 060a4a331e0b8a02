/*
 * Repository contract for int-keyed UserInformation models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Membership.UserInformation;

public interface IUserInformationRepository : IGenericRepository<Model.Membership.UserInformation, int>
{
}
