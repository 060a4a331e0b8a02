namespace Caldabex.LMS.Framework.Notification.Enum
{
    public enum ENotificationType
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        Admin = 1,
        Student = 2,
        /// <summary>
        /// Sent by the system itself to a user; the Api's notification panel lists these.
        /// </summary>
        System = 3,
    }
}
