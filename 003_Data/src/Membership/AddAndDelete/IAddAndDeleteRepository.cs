/*
 * Int-keyed generic repository contract for AddAndDelete, with no members of its own.
 */
using Data.Repository;

namespace Data.Membership.AddAndDelete;

public interface IAddAndDeleteRepository : IGenericRepository<Model.Membership.AddAndDelete, int>
{
}
