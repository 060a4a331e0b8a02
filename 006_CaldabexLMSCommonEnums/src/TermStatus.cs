/*
 * Three term states numbered 1 to 3, and the values are not flags.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum TermStatus
    {
        BeginStartTerm = 1,
        EndTerm = 2,

        RuningTerm = 3
    }
}
