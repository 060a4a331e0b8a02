/*
 * Upload prefix codes: 1 for section practice, 2 for section project.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum CkEditorPrefixCodeUploder : int
    {
        SectionPractice = 1,
        SectionProject = 2,
    }
}
