/*
 * Describes one group of grid data: a key, its items and item count, a member name, and read-only
 * nested subgroups.
 */
using System.Collections;
using System.Collections.ObjectModel;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Implementation.Grouping
{
    public interface IGroup
    {
        object Key { get; }
        IEnumerable Items { get; set; }
        bool HasSubgroups { get; }
        string Member { get; set; }
        int ItemCount { get; }
        ReadOnlyCollection<IGroup> Subgroups { get; }
    }
}
