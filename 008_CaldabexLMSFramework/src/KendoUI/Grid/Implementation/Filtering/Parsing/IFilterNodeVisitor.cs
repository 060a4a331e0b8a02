/*
 * A visitor interface for filter nodes that declares no members.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering.Parsing
{
    public interface IFilterNodeVisitor
    {
    }
}
