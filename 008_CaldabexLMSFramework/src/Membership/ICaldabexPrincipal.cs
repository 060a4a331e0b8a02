/*
 * Extends IPrincipal without adding members; implementers supply Identity and IsInRole.
 */
using System.Security.Principal;

namespace Caldabex.LMS.Framework.Membership
{
    public interface ICaldabexPrincipal : IPrincipal
    {
    }
}
