/*
 * Repository for section detail meeting sessions, with every operation inherited from the generic
 * base keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailMeetingSession
{
    public class SectionDetailMeetingSessionRepository : GenericRepository<Model.LearningPath.SectionDetailMeetingSession, int>, ISectionDetailMeetingSessionRepository
    {
    }
}
