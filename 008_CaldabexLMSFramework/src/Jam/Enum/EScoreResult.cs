/*
 * Four outcomes with explicit values 1 to 4: accept, reject, present, not present.
 */
namespace Caldabex.LMS.Framework.Jam.Enum
{
    public enum EScoreResult
    {
        Accept = 1,
        Reject = 2,
        Presence = 3,
        NotPresence = 4
    }
}
