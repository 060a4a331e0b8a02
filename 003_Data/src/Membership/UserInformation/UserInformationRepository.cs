/*
 * Repository for UserInformation rows; everything comes from the generic base.
 */
using Data.Repository;

namespace Data.Membership.UserInformation;

#region Implementations

public class UserInformationRepository : GenericRepository<Model.Membership.UserInformation, int>, IUserInformationRepository
{

}
#endregion
