/*
 * Section detail Bralenex score records use GenericRepository with an int key and add no members.
 */
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Bralenex.SectionDetailBralenexScore
{
    public class SectionDetailBralenexScoreRepository : GenericRepository<Model.Bralenex.SectionDetailBralenexScore, int> ,ISectionDetailBralenexScoreRepository
    {
    }
}
