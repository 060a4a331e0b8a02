/*
 * Repository for section detail meetings, using only the inherited generic operations keyed by
 * int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailMeeting
{
    public class SectionDetailMeetingRepository : GenericRepository<Model.LearningPath.SectionDetailMeeting, int>,
        ISectionDetailMeetingRepository
    {
    }
}
