/*
 * Work unit kind with one member, Zero, equal to the default.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum EWorkUnitType : short
    {
        Zero = 0,
    }
}
