/*
 * Declares an empty class with no members or behaviour.
 */
namespace Caldabex.LMS.Framework.Utility
{
    public class MembershipHelper
    {
    }
}
