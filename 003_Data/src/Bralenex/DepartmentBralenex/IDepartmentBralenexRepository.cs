/*
 * Int-keyed generic repository contract for DepartmentBralenex, with no members of its own.
 */
using Data.Repository;

namespace Data.Bralenex.DepartmentBralenex;

public interface IDepartmentBralenexRepository : IGenericRepository<Model.Bralenex.DepartmentBralenex, int>
{
}
