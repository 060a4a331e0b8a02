/*
 * One definition kind; ShowInApi is 1, so 0 matches nothing.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum DefinitionType : int
    {
        ShowInApi = 1,
    }
}
