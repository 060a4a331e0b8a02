/*
 * Contract turning a URL string into its resolved form.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IUrlResolver
    {
        string Resolve(string url);
    }
}
