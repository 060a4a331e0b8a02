/*
 * Repository for section detail practices, using only the inherited generic operations keyed by
 * int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailPractice
{
    public class SectionDetailPracticeRepository : GenericRepository<Model.LearningPath.SectionDetailPractice, int>, ISectionDetailPracticeRepository
    {
    }
}
