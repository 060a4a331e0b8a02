/*
 * Descriptor contract: Serialize writes it to a string, and Deserialize reads one back.
 */
namespace Caldabex.LMS.Framework.KendoUI.Grid.Infrastructure
{
    public interface IDescriptor
    {
        void Deserialize(string source);

        string Serialize();
    }
}
