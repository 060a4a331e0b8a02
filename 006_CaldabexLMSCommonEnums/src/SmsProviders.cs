/*
 * The only provider is 0, so it is also the enum's default.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum SmsProviders
    {
        Rahyab = 0
    }
}
