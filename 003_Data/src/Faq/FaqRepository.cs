/*
 * Exposes FAQ entries through the generic integer-keyed repository and registers it as a transient
 * service behind its interface, returning the collection so registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Model.Faq;
using Data.Repository;


namespace Data.Faq;

public class FaqRepository : GenericRepository<Model.Faq.Faq, int>, IFaqRepository
{
}

public static class FaqRepositoryMapper
{
    public static IServiceCollection AddFaqRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<IFaqRepository, FaqRepository>();
        return services;
    }
}
