/*
 * Repository for section detail exams; every operation it has comes from the generic base class
 * keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Microsoft.Extensions.DependencyInjection;
using Model.Branches;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailExam
{
    public class SectionDetailExamRepository : GenericRepository<Model.LearningPath.SectionDetailExam, int>,
        ISectionDetailExamRepository
    {

    }
}
