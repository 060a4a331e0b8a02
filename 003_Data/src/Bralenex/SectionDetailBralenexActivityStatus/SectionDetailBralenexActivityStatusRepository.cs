/*
 * Section detail Bralenex activity status records, keyed by int, get all their data access from
 * GenericRepository, which this class extends without adding members.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Bralenex.SectionDetailBralenexActivityStatus
{
    public class SectionDetailBralenexActivityStatusRepository : GenericRepository<Model.Bralenex.SectionDetailBralenexActivityStatus, int> ,ISectionDetailBralenexActivityStatusRepository
    {
    }
}
