/*
 * Byte-backed condition modes 1 to 3; zero matches no member.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ConditionType : byte
    {
        NoCondition = 1,
        Sequential = 2,
        Prerequisite = 3,
    }
}
