/*
 * Registers each message repository interface against its implementation as a transient service,
 * so every resolution, including each injection into a consumer, gets a new repository instance.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.Message;

/// <summary>
/// Registers the message repositories with the service container.
/// </summary>
public static class MessageRepositoryMapper
{
    /// <summary>
    /// Returns the collection it was given, so startup code can chain further registrations after
    /// this call.
    /// </summary>
    public static IServiceCollection AddMessageRepositoryMapper(this IServiceCollection services)
    {
        // Each line pairs an interface with the class of the same name in its own namespace.
        services.AddTransient<Message.IMessageRepository, Message.MessageRepository>();
        services.AddTransient<MessageAttachmentFile.IMessageAttachmentFileRepository, MessageAttachmentFile.MessageAttachmentFileRepository>();
        services.AddTransient<MessageMessageTag.IMessageMessageTagRepository, MessageMessageTag.MessageMessageTagRepository>();
        services.AddTransient<MessageSetting.IMessageSettingRepository, MessageSetting.MessageSettingRepository>();
        services.AddTransient<MessageTag.IMessageTagRepository, MessageTag.MessageTagRepository>();
        services.AddTransient<UserRecipientMessageBox.IUserRecipientMessageBoxRepository, UserRecipientMessageBox.UserRecipientMessageBoxRepository>();
        services.AddTransient<UserSenderMessageBox.IUserSenderMessageBoxRepository, UserSenderMessageBox.UserSenderMessageBoxRepository>();
        return services;
    }
}
