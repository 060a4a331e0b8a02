/*
 * Registers the attachment and content repositories with the dependency-injection container. As an
 * extension on IServiceCollection, it binds each repository interface to its class and returns the
 * same collection so further registrations can be chained. Every binding here is transient, so
 * each resolution builds a new repository instance and no two consumers share one.
 */
using Data.Attachment.AttachmentActivityStatus;
using Data.Attachment.AttachmentFile;
using Data.Attachment.AttachmentFilePoint;
using Data.Attachment.AttachmentFileScore;
using Data.Attachment.AttachmentMimeType;
using Data.Attachment.AttachmentMimeTypeValidation;
using Data.Attachment.AttachmentRestriction;
using Data.Attachment.Content;
using Data.Attachment.ContentActivityStatus;
using Data.Attachment.ContentAttachmentFile;
using Data.Attachment.ContentPoint;
using Data.Attachment.ContentScore;
using Microsoft.Extensions.DependencyInjection;
namespace Data.Attachment;

public static class AttachmentRepositoryMapper
{
    public static IServiceCollection AddAttachmentRepositoryMapper(this IServiceCollection services)
    {
        // A repository interface that is not bound in this list cannot be resolved from the
        // container. Adding a new attachment repository therefore means adding its pair here.
        services.AddTransient<IAttachmentActivityStatusRepository, AttachmentActivityStatusRepository>();
        services.AddTransient<IAttachmentFileRepository, AttachmentFileRepository>();
        services.AddTransient<IAttachmentFilePointRepository, AttachmentFilePointRepository>();
        services.AddTransient<IAttachmentFileScoreRepository, AttachmentFileScoreRepository >();
        services.AddTransient<IAttachmentMimeTypeRepository, AttachmentMimeTypeRepository>();
        services.AddTransient<IAttachmentMimeTypeValidationRepository, AttachmentMimeTypeValidationRepository>();
        services.AddTransient<IAttachmentRestrictionRepository, AttachmentRestrictionRepository>();
        services.AddTransient<IContentRepository, ContentRepository>();
        services.AddTransient<IContentActivityStatusRepository, ContentActivityStatusRepository>();
        services.AddTransient<IContentAttachmentFileRepository, ContentAttachmentFileRepository>();
        services.AddTransient<IContentPointRepository, ContentPointRepository>();
        services.AddTransient<IContentScoreRepository, ContentScoreRepository>();
        return services;
    }
}
