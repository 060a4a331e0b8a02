/*
 * Three expertise levels coded 1 to 3, with Public lowest.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum ExpertLevel : int
    {
        Public = 1,
        Expert = 2,
        Specialty = 3,
    }
}
