/*
 * Carries a new password and a user given by optional Guid or by user name.
 */
using System;

namespace Caldabex.LMS.Framework.Aras.Request
{
    public class ArasUpdatePasswordRequest : ArasBaseRequest
    {
        public Guid? UserId { get; set; }
        public string Password { get; set; }
        public string UserName { get; set; }
    }
}
