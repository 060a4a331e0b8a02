// Database numbers (the Status columns of the *ActivityStatus tables): Started and IsEnteredTo 2 (the user entered),
// Completed and Done 3, as 006 ActivityStatus has Viewing 2 and Completed 3.
namespace Framework.Enums;

/// <summary>
/// Progress of a user on a learning activity.
/// </summary>
public enum EActivityStatus
{
    Started = 2,
    IsEnteredTo = 2,
    Completed = 3,
    Done = 3,
}
