/*
 * Contract returning the MVC ControllerDescriptor for a controller name in an area.
 */
using System.Web.Mvc;

namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IControllerDescriptorCache
    {
        ControllerDescriptor GetControllerDescriptor(string controllerName, string areaName);
    }
}
