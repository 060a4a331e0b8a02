using System;

namespace Caldabex.LMS.Framework.Job.Messaging
{
    /// <summary>
    /// Marks an [AllowHtml] property whose HTML is to be sanitized.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SanitizeHtmlAttribute : Attribute
    {
    }
}
