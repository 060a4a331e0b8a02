/*
 * Int-keyed generic repository contract for Province, with no members of its own.
 */
using Data.Repository;

namespace Data.Basic.Province;

public interface IProvinceRepository : IGenericRepository<Model.Basic.Province, int>
{
}
