/*
 * Carries a grid's paging values with its sort, filter, group and aggregate descriptor lists. The
 * descriptor lists stay null unless something assigns them. DataSourceDescriptorResponse beside it
 * declares no members.
 */
using System.Collections.Generic;
using Caldabex.LMS.Framework.KendoUI.Grid.Extensions;
using Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure;

namespace Caldabex.LMS.Framework.KendoUI.Grid.DataSource
{
    /// <summary>
    /// A grid's data request as bound by DataSourceDescriptorRequestModelBinder; Page is 1-based.
    /// </summary>
    public class DataSourceDescriptorRequest
    {
        public int Page { get; set; }
        public int PageSize { get; set; }
        public IList<SortDescriptor> Sorts { get; set; }
        public IList<IFilterDescriptor> Filters { get; set; }
        public IList<GroupDescriptor> Groups { get; set; }
        public IList<AggregateDescriptor> Aggregates { get; set; }
    }

    public class DataSourceDescriptorResponse
    {
    }
}
