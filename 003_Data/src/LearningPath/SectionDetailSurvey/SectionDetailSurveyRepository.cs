/*
 * Repository for section detail surveys, using only the inherited generic operations keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailSurvey
{
    public class SectionDetailSurveyRepository : GenericRepository<Model.LearningPath.SectionDetailSurvey, int>,
        ISectionDetailSurveyRepository
    {
    }
}
