/*
 * Repository for section detail topic links, with only the inherited generic operations keyed by
 * int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailTopic
{
    public class SectionDetailTopicRepository : GenericRepository<Model.LearningPath.SectionDetailTopic, int>,
        ISectionDetailTopicRepository
    {
    }
}
