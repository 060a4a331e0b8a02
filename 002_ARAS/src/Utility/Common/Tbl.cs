/*
 * Bracketed, schema-qualified table names for building SQL text.
 */
namespace ARAS.Utility.Common
{
    public static class Tbl
    {
        public const string UserInfo = "[Membership].[UserInfo]";
        public const string UserBranchInfo = "[Membership].[UserSystemBranch]";
    }
}
