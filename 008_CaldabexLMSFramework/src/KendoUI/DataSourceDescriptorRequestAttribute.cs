/*
 * Model-binding attribute that binds a parameter through DataSourceDescriptorRequestModelBinder
 * and passes its Prefix on to that binder.
 */
using System.Web.Mvc;

namespace Caldabex.LMS.Framework.KendoUI
{
    public class DataSourceDescriptorRequestAttribute: CustomModelBinderAttribute
    {
        public string Prefix { get; set; }

        public override IModelBinder GetBinder()
        {
            return new DataSourceDescriptorRequestModelBinder() { Prefix = Prefix };
        }
    }
}
