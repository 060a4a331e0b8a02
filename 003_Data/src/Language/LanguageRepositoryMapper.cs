/*
 * Registers the language, language-branch and translation repositories as transient services,
 * giving each resolution a new instance. Returns the same collection so calls can be chained.
 */
using Data.Language.Language;
using Data.Language.LanguageBranch;
using Data.Language.Translation;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Language
{
    public static class LanguageRepositoryMapper
    {
        public static IServiceCollection AddLanguageRepositoryMapper(this IServiceCollection services)
        {
            services.AddTransient<ILanguageRepository, LanguageRepository>();
            services.AddTransient<ILanguageBranchRepository, LanguageBranchRepository>();
            services.AddTransient<ITranslationRepository, TranslationRepository>();
            return services;
        }

    }
}
