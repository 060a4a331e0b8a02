/*
 * Registers the payment service with dependency injection as transient and returns the collection
 * for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Service.Payment.Payment;

namespace Service.Payment;

public static class PaymentServiceMapper
{
    public static IServiceCollection AddPaymentServiceMapper(this IServiceCollection services)
    {
        services.AddTransient<IPaymentService, PaymentService>();
        return services;
    }
}
