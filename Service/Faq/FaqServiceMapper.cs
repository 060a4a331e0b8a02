/*
 * Registers the FAQ service in dependency injection as transient and returns the collection.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Service.Faq;

public static class FaqServiceMapper
{
    public static IServiceCollection AddFaqServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IFaqService, FaqService>();
        return services;
    }
}
