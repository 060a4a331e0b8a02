/*
 * Section detail Bralenex session records use GenericRepository with an int key; the class defines
 * no members of its own.
 */
using Framework.Common.Dtos;
using Model.Bralenex;
using System.Data.SqlClient;
using Dapper;
using Data.Repository;

namespace Data.Bralenex.SectionDetailBralenexSession
{
    public class SectionDetailBralenexSessionRepository : GenericRepository<Model.Bralenex.SectionDetailBralenexSession, int> ,ISectionDetailBralenexSessionRepository
    {
    }
}
