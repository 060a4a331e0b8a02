using Framework.Enums;

namespace Service;

/// <summary>
/// A learning activity of a lesson's learning path (video, content, H5P, SCORM): its detail, asked for from its lesson,
/// from the content repository (public activities) or as free content (of a sample section detail), and its completion.
/// </summary>
internal static class Activity
{
    /// <summary>
    /// The status of a detail: NoData when there is no such activity, AccessDenied when the way it is asked for does
    /// not open it.
    /// </summary>
    public static EBaseMessageStatusCode DetailStatus<T>(T detail, Func<T, bool> opens) where T : class =>
        detail == null ? EBaseMessageStatusCode.NoData
        : opens(detail) ? EBaseMessageStatusCode.Success
        : EBaseMessageStatusCode.AccessDenied;

    /// <summary>
    /// Completes the activity for the user once: NoData when there is no such activity, DuplicatedRecord when he has
    /// completed it; else <paramref name="complete"/> records it (at the time given).
    /// </summary>
    public static EBaseMessageStatusCode Complete<T>(T detail, Func<T, bool> isCompleted, Action<T, DateTime> complete) where T : class
    {
        if (detail == null)
            return EBaseMessageStatusCode.NoData;
        if (isCompleted(detail))
            return EBaseMessageStatusCode.DuplicatedRecord;
        complete(detail, DateTime.Now);
        return EBaseMessageStatusCode.Success;
    }
}
