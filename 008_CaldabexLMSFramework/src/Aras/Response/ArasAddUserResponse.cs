/*
 * Base status plus a user Guid, returned by add and password calls.
 */
using System;

namespace Caldabex.LMS.Framework.Aras.Response
{
    public class ArasAddUserResponse : ArasBaseResponse
    {
        public Guid UserId { get; set; }
    }
}
