/*
 * Two codes, 1 and 2, for which party disabled a branch.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum BranchOperationStatusType : int
    {
        DisableByWelrinix = 1,
        DisableByCustomer = 2,
    }
}
