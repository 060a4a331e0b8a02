/*
 * An And/Or enum separate from FilterCompositionLogicalOperator; And is 0, Or 1.
 */
namespace Caldabex.LMS.Framework.KendoUI
{
   public enum LogicalOperator
   {
        And,
        Or
   }
}
