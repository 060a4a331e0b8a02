/*
 * Provider values are stored in a byte, and zero names no provider.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum PaymentProvider :byte
    {
        Mellat = 1,
        Parsian = 2,
        MyTehranWallet = 3
    }
}
