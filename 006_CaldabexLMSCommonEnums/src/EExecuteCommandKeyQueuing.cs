/*
 * One command key, ClearCache, which is 0 and so the default.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum EExecuteCommandKeyQueuing : int
    {
        ClearCache = 0,
    }
}
