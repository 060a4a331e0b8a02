/*
 * Registers the message services with dependency injection, each as transient so every resolution
 * builds a new instance, and returns the same collection so registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Message.Message;
using Service.Message.UserRecipientMessageBox;
using Service.Message.UserSenderMessageBox;

namespace Service.Message;

public static class MessageServiceMapper
{
    public static IServiceCollection AddMessageServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IMessageService, MessageService>();
        services.AddTransient<IUserRecipientMessageBoxService, UserRecipientMessageBoxService>();
        services.AddTransient<IUserSenderMessageBoxService, UserSenderMessageBoxService>();
        return services;
    }
}
