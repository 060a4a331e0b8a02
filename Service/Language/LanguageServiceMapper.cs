/*
 * Registers the language service for dependency injection as transient, so each resolution gets a
 * new instance. Returns the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Language.Language;

namespace Service.Language;

public static class LanguageServiceMapper
{
    public static IServiceCollection AddLanguageServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ILanguageService, LanguageService>();
        return services;
    }
}
