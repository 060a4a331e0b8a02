/*
 * A plugin description class that declares no members or data.
 */
namespace Caldabex.LMS.Framework.Module
{
    public class PluginDescriptor
    {
    }
}
