/*
 * Reads the grid page size from the first argument bound to an MVC action. It returns null when
 * there are no arguments, when the first one is null or is not a DataSourceDescriptorRequest, or
 * when an exception is thrown.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Caldabex.LMS.Framework.KendoUI.Grid.DataSource;

namespace Caldabex.LMS.Framework.Utility
{
    public static class KendoHelper
    {
        /// <summary>
        /// گرفتن سایز کندو
        /// </summary>
        public static int? FetchKendoPageSize(ActionExecutingContext filterContext)
        {
            try
            {
                if (filterContext.ActionParameters != null && filterContext.ActionParameters.Any())
                {
                    // "First" here follows the dictionary's enumeration order of the parameters.
                    var parameter = filterContext.ActionParameters.FirstOrDefault();

                    if (parameter.Value != null)
                    {
                        parameter = filterContext.ActionParameters.FirstOrDefault();
                        return (parameter.Value as DataSourceDescriptorRequest)?.PageSize;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
