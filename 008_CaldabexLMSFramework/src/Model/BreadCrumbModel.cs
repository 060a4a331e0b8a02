using System.Collections.Generic;

namespace Caldabex.LMS.Framework.Model
{
    /// <summary>
    /// One breadcrumb link: a single route value pair, or several in ParameterTexts/ParameterValues.
    /// </summary>
    public class BreadCrumbModel
    {
        public int Order { get; set; }
        public string ActionName { get; set; }
        public string ControllerName { get; set; }
        public string LinkText { get; set; }
        public string ParameterText { get; set; }
        public object ParameterValue { get; set; }
        public List<string> ParameterTexts { get; set; }
        public List<object> ParameterValues { get; set; }
    }
}
