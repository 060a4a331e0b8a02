/*
 * Repository for section detail jumps, with only the generic base operations keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailJump
{
    public class SectionDetailJumpRepository : GenericRepository<Model.LearningPath.SectionDetailJump, int>, ISectionDetailJumpRepository
    {
    }
}
