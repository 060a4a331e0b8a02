/*
 * Branch kinds with values 1, 2 and 4, each its own bit.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum BranchType : int
    {
        UNI = 1,
        ORG = 2,
        MOOC = 4,
    }
}
