/*
 * Plugin contract that carries its descriptor and has Install and Uninstall steps.
 */
namespace Caldabex.LMS.Framework.Module
{
    public interface IPlugin
    {
        PluginDescriptor PluginDescriptor { get; set; }

        void Install();

        void Uninstall();
    }
}
