/*
 * SCORM versions with no explicit values, so Scorm2004 is 0 and the default.
 */
namespace Caldabex.LMS.Framework.ScormEngine
{
    public enum ScormVersion
    {
        Scorm2004, 
        Scorm12
    }
}
