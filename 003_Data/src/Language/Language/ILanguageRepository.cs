/*
 * Int-keyed generic repository contract for Language, with no members of its own.
 */
using Data.Repository;

namespace Data.Language.Language;

public interface ILanguageRepository : IGenericRepository<Model.Language.Language, int>
{
}
