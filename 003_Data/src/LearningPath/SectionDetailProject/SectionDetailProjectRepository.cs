/*
 * Repository for section detail projects, using only the inherited generic operations keyed by
 * int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailProject
{
    public class SectionDetailProjectRepository : GenericRepository<Model.LearningPath.SectionDetailProject, int>,
        ISectionDetailProjectRepository
    {
    }
}
