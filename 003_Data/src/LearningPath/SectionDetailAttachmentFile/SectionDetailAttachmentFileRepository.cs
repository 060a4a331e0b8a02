/*
 * Repository for section detail attachment files, offering only the generic base operations keyed
 * by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.LearningPath;

namespace Data.LearningPath.SectionDetailAttachmentFile
{
    public class SectionDetailAttachmentFileRepository : GenericRepository<Model.LearningPath.SectionDetailAttachmentFile, int>,
        ISectionDetailAttachmentFileRepository
    {
    }
}
