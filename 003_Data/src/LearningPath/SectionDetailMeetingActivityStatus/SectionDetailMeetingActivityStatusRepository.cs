/*
 * Repository for section detail meeting activity status rows; all operations come from the generic
 * base class keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailMeetingActivityStatus
{
    public class SectionDetailMeetingActivityStatusRepository : GenericRepository<Model.LearningPath.SectionDetailMeetingActivityStatus, int>, ISectionDetailMeetingActivityStatusRepository
    {
    }
}
