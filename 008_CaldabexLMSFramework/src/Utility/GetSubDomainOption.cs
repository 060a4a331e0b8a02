/*
 * Option for whether www is excluded or included; ExcludeWWW is 0 and the default.
 */
namespace Caldabex.LMS.Framework.Utility
{
    public enum GetSubDomainOption
    {
        ExcludeWWW,
        IncludeWWW,
    }
}
