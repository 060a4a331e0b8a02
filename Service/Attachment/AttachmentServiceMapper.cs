/*
 * Registers the three attachment services against their interfaces as transient, so each
 * resolution builds a new service, and returns the same collection so registrations can chain.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Attachment.AttachmentFile;
using Service.Attachment.AttachmentMimeTypeValidation;
using Service.Attachment.Content;

namespace Service.Attachment;

public static class AttachmentServiceMapper
{
    public static IServiceCollection AddAttachmentServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IAttachmentFileService, AttachmentFileService>();
        services.AddTransient<IAttachmentMimeTypeValidationService, AttachmentMimeTypeValidationService>();
        services.AddTransient<IContentService, ContentService>();
        return services;
    }
}
