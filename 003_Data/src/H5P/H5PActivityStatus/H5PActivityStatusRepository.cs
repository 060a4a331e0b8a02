/*
 * Repository for H5P activity status rows, offering only the generic base operations it inherits.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.H5P;

namespace Data.H5P.H5PActivityStatus
{
    public class H5PActivityStatusRepository : GenericRepository<Model.H5P.H5PActivityStatus, int>, IH5PActivityStatusRepository
    {
    }
}
