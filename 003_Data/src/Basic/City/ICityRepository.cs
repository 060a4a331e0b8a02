/*
 * Int-keyed generic repository contract for City, with no members of its own.
 */
using Data.Repository;

namespace Data.Basic.City;

public interface ICityRepository : IGenericRepository<Model.Basic.City, int>
{
}
