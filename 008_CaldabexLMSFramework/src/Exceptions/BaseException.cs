using System;

namespace Caldabex.LMS.Framework.Exceptions
{
    /// <summary>
    /// The project's own exception, caught by the SCORM parser and the CDN services.
    /// </summary>
    public class BaseException : Exception
    {
        public BaseException(string message) : base(message)
        {
        }

        public BaseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
