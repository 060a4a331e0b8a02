/*
 * A cache interface that declares no members for implementers to supply.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface ICache
    {
    }
}
