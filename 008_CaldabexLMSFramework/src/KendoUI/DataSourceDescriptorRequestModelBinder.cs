/*
 * Builds a DataSourceDescriptorRequest from request values for sort, page, page size, filter,
 * group and aggregates. Each value is read through TryGetValue under an optional prefix. A value
 * that is absent leaves the matching property as the new DataSourceDescriptorRequest holds it.
 * Sort, group and aggregate strings go through GridDescriptorSerializer, while the filter string
 * is parsed by FilterDescriptorFactory.Create.
 */
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Mvc;
using Caldabex.LMS.Framework.KendoUI.Grid.DataSource;
using Caldabex.LMS.Framework.KendoUI.Grid.Extensions;
using Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure;
using Caldabex.LMS.Framework.KendoUI.Grid.UI;

namespace Caldabex.LMS.Framework.KendoUI
{
    /// <summary>
    /// Model binder's used to convert the request parameters into a <see cref="DataSourceDescriptorRequest"/> object.
    /// </summary>
    public class DataSourceDescriptorRequestModelBinder : IModelBinder
    {
        /// <summary>
        /// Binds the model.
        /// </summary>
        /// <param name="controllerContext"></param>
        /// <param name="bindingContext"></param>
        /// <returns></returns>
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            var dataSourceRequest = new DataSourceDescriptorRequest();

            // Sorting
            string sortSerialized;

            if (TryGetValue(bindingContext, GridUrlParameters.Sort, out sortSerialized))
            {
                dataSourceRequest.Sorts = GridDescriptorSerializer.Deserialize<SortDescriptor>(sortSerialized);
            }

            // Paging
            int page;

            // Page and page size are read as int through the same generic helper that reads the
            // serialized strings.
            if (TryGetValue(bindingContext, GridUrlParameters.Page, out page))
            {
                dataSourceRequest.Page = page;
            }

            int pageSize;

            if (TryGetValue(bindingContext, GridUrlParameters.PageSize, out pageSize))
            {
                dataSourceRequest.PageSize = pageSize;
            }

            // Filtering
            string filterSerialized;

            if (TryGetValue(bindingContext, GridUrlParameters.Filter, out filterSerialized))
            {
                // Filters take a different parser from the other descriptors, so a change to the
                // filter format belongs in FilterDescriptorFactory, not in
                // GridDescriptorSerializer.
                dataSourceRequest.Filters = FilterDescriptorFactory.Create(filterSerialized);
            }

            // Grouping
            string groupingSerialized;

            if (TryGetValue(bindingContext, GridUrlParameters.Group, out groupingSerialized))
            {
                dataSourceRequest.Groups = GridDescriptorSerializer.Deserialize<GroupDescriptor>(groupingSerialized);
            }

            // Aggregation
            string aggregationSerialized;

            if (TryGetValue(bindingContext, GridUrlParameters.Aggregates, out aggregationSerialized))
            {
                dataSourceRequest.Aggregates = GridDescriptorSerializer.Deserialize<AggregateDescriptor>(aggregationSerialized);
            }

            return dataSourceRequest;
        }

        /// <summary>
        /// An optional Prefix.
        /// </summary>
        public string Prefix { get; set; }

        /// <summary>
        /// Tries to get a request value based on the <paramref name="key"/>.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bindingContext"></param>
        /// <param name="key"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "Method is used internally for getting a value.")]
        private bool TryGetValue<T>(ModelBindingContext bindingContext, string key, out T result)
        {
            // With Prefix "orders", a key k is looked up as "orders-k", which lets one request
            // carry values for more than one prefix.
            if (Prefix.HasValue())
            {
                key = Prefix + "-" + key;
            }

            var valueProviderResult = bindingContext.ValueProvider.GetValue(key);

            // A missing key gives false and default(T), so BindModel leaves that property
            // untouched.
            if (valueProviderResult == null)
            {
                result = default(T);
                return false;
            }

            // The value provider converts the raw value to T, string or int here; a value that
            // cannot be converted throws instead of returning false.
            result = (T)valueProviderResult.ConvertTo(typeof(T));
            return true;
        }
    }
}
