/*
 * Empty class with no members; RenderSourceExpression keeps a list of it.
 */
using System.Web;

namespace Caldabex.LMS.Framework.KendoUI
{
    public class AggregateExpression
    {
    }
}
