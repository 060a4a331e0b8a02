/*
 * Repository for section detail meeting points, with every operation inherited from the generic
 * base keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailMeetingPoint
{
    public class SectionDetailMeetingPointRepository : GenericRepository<Model.LearningPath.SectionDetailMeetingPoint, int>, ISectionDetailMeetingPointRepository
    {
    }
}
