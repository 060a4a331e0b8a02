/*
 * Translation repository contract adding an insert keyed by language, resource guid and translate
 * key that returns a nullable id.
 */
using Data.Repository;

namespace Data.Language.Translation;

public interface ITranslationRepository : IGenericRepository<Model.Language.Translation, int>
{
    int? AddTranslation(int languageId, string value, Guid resourceId, int translateKey);
}
