/*
 * Empty class with no members; RenderSourceExpression keeps a list of it.
 */
namespace Caldabex.LMS.Framework.KendoUI
{
    public class GroupExpression
    {
    }
}
