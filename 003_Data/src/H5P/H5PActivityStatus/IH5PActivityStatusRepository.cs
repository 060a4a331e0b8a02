/*
 * Int-keyed generic repository contract for H5PActivityStatus, with no members of its own.
 */
using Data.Repository;

namespace Data.H5P.H5PActivityStatus;

public interface IH5PActivityStatusRepository : IGenericRepository<Model.H5P.H5PActivityStatus, int>
{
}
