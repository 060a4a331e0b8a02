/*
 * Registers the three payment repository interfaces with their implementations as transient
 * services, one new instance per resolution, and returns the collection for chaining.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Data.Payment;

/// <summary>
/// Registers the payment repositories with the service container.
/// </summary>
public static class PaymentRepositoryMapper
{
    /// <summary>
    /// As an extension method, it is called as services.AddPaymentRepositoryMapper().
    /// </summary>
    public static IServiceCollection AddPaymentRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<CumulativeDynamicPay.ICumulativeDynamicPayRepository, CumulativeDynamicPay.CumulativeDynamicPayRepository>();
        services.AddTransient<Payment.IPaymentRepository, Payment.PaymentRepository>();
        services.AddTransient<TakeCourcePayment.ITakeCourcePaymentRepository, TakeCourcePayment.TakeCourcePaymentRepository>();
        return services;
    }
}
