/*
 * Contract mapping a virtual path to a resolved path string.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IPathResolver
    {
        string Resolve(string virtualPath);
    }
}
