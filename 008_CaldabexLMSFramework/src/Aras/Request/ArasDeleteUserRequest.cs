/*
 * Identifies by Guid the user to delete, with inherited branch fields.
 */
using System;

namespace Caldabex.LMS.Framework.Aras.Request
{
    public class ArasDeleteUserRequest : ArasBaseRequest
    {
        public Guid UserId { get; set; }
    }
}
