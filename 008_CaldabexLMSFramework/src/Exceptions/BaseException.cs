using System;

namespace Caldabex.LMS.Framework.Exceptions
{
    /// <summary>
    /// Base of the library's own exceptions; the SCORM parser and the CDN's unzip service catch it.
    /// </summary>
    public class BaseException : Exception
    {
    }
}
