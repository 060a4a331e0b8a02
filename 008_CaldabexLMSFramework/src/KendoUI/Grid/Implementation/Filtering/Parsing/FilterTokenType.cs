/*
 * Token kinds for the filter parser: properties, comparison operators, logical words, functions,
 * literal types, parentheses and commas. Values are implicit, 0 to 12 in declaration order.
 */
using Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Filtering.Parsing
{
    public enum FilterTokenType
    {
        Property,
        ComparisonOperator,
        Or,
        And,
        Not,
        Function,
        Number,
        String,
        Boolean,
        DateTime,
        LeftParenthesis,
        RightParenthesis,
        Comma
    }
}
