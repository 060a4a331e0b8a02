/*
 * Repository for section detail prerequisites, with all operations inherited from the generic base
 * keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailPrerequisite
{
    public class SectionDetailPrerequisiteRepository : GenericRepository<Model.LearningPath.SectionDetailPrerequisite, int>, ISectionDetailPrerequisiteRepository
    {
    }
}
