/*
 * Three repository content kinds coded 1 to 3.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ContentRepositoryType : int
    {
        Content = 1,
        Video = 2,
        Scorm = 3,
    }
}
