/*
 * Repository for languages; all its operations come from the generic base class, keyed by int.
 */
using System.Data.SqlClient;
using Dapper;
using Data.Repository;
using Framework.Helper;
using Framework.Resource;
using Model.Language;

namespace Data.Language.Language
{
    public class LanguageRepository : GenericRepository<Model.Language.Language, int>, ILanguageRepository
    {
    }
}
