/*
 * Int-keyed generic repository contract for H5PScore, with no members of its own.
 */
using Data.Repository;

namespace Data.H5P.H5PScore;

public interface IH5PScoreRepository : IGenericRepository<Model.H5P.H5PScore, int>
{
}
