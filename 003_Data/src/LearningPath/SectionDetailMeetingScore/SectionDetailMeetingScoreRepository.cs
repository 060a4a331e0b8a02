/*
 * Repository for section detail meeting scores, with every operation inherited from the generic
 * base keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailMeetingScore
{
    public class SectionDetailMeetingScoreRepository : GenericRepository<Model.LearningPath.SectionDetailMeetingScore, int>, ISectionDetailMeetingScoreRepository
    {
    }
}
