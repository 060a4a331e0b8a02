/*
 * Short-backed codes for three agent systems, numbered 1 to 3.
 */
namespace Caldabex.LMS.Common.Enums
{
    public enum AgentSystemType : short
    {
        Vita = 1,
        Mika = 2,
        Piam = 3,
    }
}
