/*
 * Bundles lists of filter, aggregate, group and sort expressions; the lists are not created here,
 * so each one starts out null.
 */
using System.Collections.Generic;

namespace Caldabex.LMS.Framework.KendoUI
{
    public class RenderSourceExpression
    {
        public List<FilterExpression> FilterExpressions { get; set; }
        public List<AggregateExpression> AggregateExpressions { get; set; }
        public List<GroupExpression> GroupExpressions { get; set; }
        public List<SortExpression> SortExpressions { get; set; }
    }
}
