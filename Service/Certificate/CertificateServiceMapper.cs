/*
 * Registers the certificate service with dependency injection as transient, so each resolve gets a
 * new CertificateService.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Certificate.Certificate;

namespace Service.Certificate;

public static class CertificateServiceMapper
{
    public static IServiceCollection AddCertificateServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<ICertificateService, CertificateService>();
        return services;
    }
}
