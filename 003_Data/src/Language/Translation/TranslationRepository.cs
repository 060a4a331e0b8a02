/*
 * Creates translation rows on top of the generic repository.
 */
using Data.Repository;
using Dapper;
using System.Data.SqlClient;
using Framework.Helper;
using Framework.Resource;
using Model.Language;
using System;

namespace Data.Language.Translation
{
    public class TranslationRepository : GenericRepository<Model.Language.Translation, int>, ITranslationRepository
    {

        /// <summary>
        /// Builds a Translation stamped with local time from DateTime.Now, then returns whatever
        /// the base Add returns for it.
        /// </summary>
        public int? AddTranslation(int languageId, string value, Guid resourceId, int translateKey)
        {
            var translation = new Model.Language.Translation()
            {
                LanguageId = languageId,
                Value = value,
                ResourceId = resourceId,
                TranslateKey = translateKey,
                CreateDateTime = DateTime.Now,
            };
            return Add(translation);
        }
    }
}
