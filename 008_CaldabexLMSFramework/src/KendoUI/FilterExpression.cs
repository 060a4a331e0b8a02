/*
 * Holds one filter condition: the member, a keyword, a comparison operator and a logical operator,
 * with a flag saying whether a logical operator is present.
 */
using Operator = Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering.FilterOperator;

namespace Caldabex.LMS.Framework.KendoUI
{
    public class FilterExpression
    {
        public string Keyword { get; set; }
        public string Member { get; set; }
        public LogicalOperator LogicalOperator { get; set; }
        public bool HasLogicalOperator { get; set; }
        public Operator Operator { get; set; }
    }
}
