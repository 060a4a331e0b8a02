/*
 * Principal for the signed-in user. It combines an Identity with profile and session fields such
 * as email, names, status, IP address, last login text and user agent. CaldabexAuthorizationModel
 * is a single permission entry made of entity, entity type and operation.
 */
using Caldabex.LMS.Common;
using System;
using System.Security.Principal;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Common.Strings;
// ReSharper disable once CheckNamespace

namespace Caldabex.LMS.Framework.Membership
{
    public class CaldabexPrincipal : ICaldabexPrincipal
    {
        #region Properties

        public IIdentity Identity { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// This always returns false, so any role check made through this principal fails.
        /// </summary>
        public bool IsInRole(string role)
        {
            return false;
        }

        #endregion

        #region ctor

        public CaldabexPrincipal(string name)
        {
            // A null or blank name leaves Identity null.
            if (!string.IsNullOrWhiteSpace(name))
            {
                this.Identity = new GenericIdentity(name);
            }

        }
        #endregion
        public int Id { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string ProfilePicture { get; set; }
        public EUserStatusType? UserStatusType { get; set; }
        public string IpAddress { get; set; }
        public string LastLoginDate { get; set; }
        public DateTime LastActivityDate { get; set; }
        public string UserAgent { get; set; }
    }

    public class CaldabexAuthorizationModel
    {
        public int OperationId { get; set; }
        public int EntityId { get; set; }
        public EntityType EntityType { get; set; }
    }
}
