/*
 * The operator ILogicalNode reports, with And valued 0 and Or 1.
 */
using Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public enum FilterCompositionLogicalOperator
    {
        And,
        Or
    }
}
