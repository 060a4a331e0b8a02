/*
 * Contract creating an ICache for the given string prefix.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface ICacheFactory
    {
        ICache Create(string prefix);
    }
}
