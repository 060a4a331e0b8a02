/*
 * Contract producing JavaScript that initializes a named component with serialized options,
 * targeting an element by id or by any selector.
 */
using System.Collections.Generic;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IJavaScriptInitializer
    {
        IJavaScriptSerializer CreateSerializer();
        string Initialize(string id, string name, IDictionary<string, object> options);
        string InitializeFor(string selector, string name, IDictionary<string, object> options);
        string Serialize(IDictionary<string, object> value);
    }
}
