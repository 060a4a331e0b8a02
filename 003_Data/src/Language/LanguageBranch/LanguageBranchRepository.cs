/*
 * Repository for language-branch rows; all its operations come from the generic base class, keyed
 * by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.Language;

namespace Data.Language.LanguageBranch
{
    public class LanguageBranchRepository : GenericRepository<Model.Language.LanguageBranch, int>, ILanguageBranchRepository
    {
    }
}
