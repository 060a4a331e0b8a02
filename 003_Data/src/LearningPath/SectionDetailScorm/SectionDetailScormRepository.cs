/*
 * Repository for section detail SCORM items, with only the inherited generic operations keyed by
 * int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailScorm
{
    public class SectionDetailScormRepository : GenericRepository<Model.LearningPath.SectionDetailScorm, int>,
        ISectionDetailScormRepository
    {
    }
}
