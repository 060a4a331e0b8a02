/*
 * Languages: Persian 1, English 2; zero matches neither.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum Language : int
    {
        Persian = 1,
        English = 2,
    }
}
