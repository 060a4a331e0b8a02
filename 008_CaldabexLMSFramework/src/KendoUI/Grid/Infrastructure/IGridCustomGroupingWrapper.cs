/*
 * Internal contract exposing the grouped grid data as a non-generic IEnumerable.
 */
using System.Collections;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    internal interface IGridCustomGroupingWrapper
    {
        IEnumerable GroupedEnumerable { get; }
    }
}
