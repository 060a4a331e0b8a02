/*
 * Repository for H5P score rows, with only the generic base operations inherited.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.H5P;

namespace Data.H5P.H5PScore
{
    public class H5PScoreRepository : GenericRepository<Model.H5P.H5PScore, int>, IH5PScoreRepository
    {
    }
}
