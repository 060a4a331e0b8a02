/*
 * Contract turning any object into a serialized string for JavaScript output.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IJavaScriptSerializer
    {
        string Serialize(object value);
    }
}
