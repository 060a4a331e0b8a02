/*
 * Repository for section detail meeting completion conditions; all operations come from the
 * generic base class keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailMeetingCompletionCondition
{
    public class SectionDetailMeetingCompletionConditionRepository : GenericRepository<Model.LearningPath.SectionDetailMeetingCompletionCondition, int>, ISectionDetailMeetingCompletionConditionRepository
    {
    }
}
