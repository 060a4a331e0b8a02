/*
 * Repository for AddAndDelete rows; all of its behavior comes from the generic base.
 */
using Data.Repository;

namespace Data.Membership.AddAndDelete
{

    #region Implementations

    public class AddAndDeleteRepository : GenericRepository<Model.Membership.AddAndDelete, int>, IAddAndDeleteRepository
    {

    }
    #endregion
}
