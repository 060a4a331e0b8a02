/*
 * Names a member to sort by; the direction defaults to ascending.
 */
using System.ComponentModel;

namespace Caldabex.LMS.Framework.KendoUI
{
    public class SortExpression
    {
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; } = ListSortDirection.Ascending;
    }
}
