namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// Values start at 1, so a default of zero matches no client.
    /// </summary>
    public enum ProjectClient
    {
        /// <summary>
        /// کلاینت مدیریتی
        /// </summary>
        AdminClient = 1,

        /// <summary>
        /// کلاینت دانشجویی
        /// </summary>
        StudentClient = 2
    }
}
