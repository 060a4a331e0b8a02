/*
 * Data access for the department Bralenex entity, keyed by int, comes entirely from
 * GenericRepository.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Bralenex.DepartmentBralenex
{
    public class DepartmentBralenexRepository : GenericRepository<Model.Bralenex.DepartmentBralenex, int> ,IDepartmentBralenexRepository
    {
    }
}
