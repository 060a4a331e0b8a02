/*
 * Handler signature for SCORM engine error events that carry ErrorEventArgs.
 */
using System;

namespace Caldabex.LMS.Framework.ScormEngine
{
    public delegate void ErrorHandler(Object sender, ErrorEventArgs args);
}
