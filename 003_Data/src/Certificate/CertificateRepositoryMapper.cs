/*
 * Registers the certificate repositories as transient services, so each resolution gets a new
 * repository instance, and returns the collection for chaining.
 */
using Data.Certificate.Certificate;
using Data.Certificate.CertificateTemplate;
using Data.Certificate.CertificateTemplateAttachmentFile;
using Data.Certificate.PresentedLessonCertificate;
using Data.Certificate.UserCertificate;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Certificate;
public static class CertificateRepositoryMapper
{
    /// <summary>
    /// Call during startup, before any of these interfaces are resolved.
    /// </summary>
    public static IServiceCollection AddCertificateRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<ICertificateRepository, CertificateRepository>();
        services.AddTransient<ICertificateTemplateRepository, CertificateTemplateRepository>();
        services.AddTransient<ICertificateTemplateAttachmentFileRepository, CertificateTemplateAttachmentFileRepository>();
        services.AddTransient<IPresentedLessonCertificateRepository, PresentedLessonCertificateRepository>();
        services.AddTransient<IUserCertificateRepository, UserCertificateRepository>();
        return services;
    }
}
