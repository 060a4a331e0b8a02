/*
 * MVC authorization filter that grants access only when the cached permission list for CurrentUser
 * contains an entry matching this attribute's entity id, entity type and operation id. If no list
 * is cached for the user, access is denied.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Framework.Caching;
using Caldabex.LMS.Framework.IocBootstrap;

namespace Caldabex.LMS.Framework.Membership
{
    public class CaldabexAuthorizeAttribute : AuthorizeAttribute
    {
        public int EntityId { get; set; }

        public EntityType EntityType { get; set; }

        public int OperationId { get; set; }

        public CaldabexPrincipal CurrentUser { get; set; }

        public CaldabexAuthorizeAttribute(CaldabexPrincipal currentUser, int entityId, EntityType entityType, int operationId)
        {

            CurrentUser = currentUser;
            this.EntityId = entityId;
            this.EntityType = entityType;
            this.OperationId = operationId;
        }

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            //Check cache
            var cacheKey = CurrentUser.Id + CurrentUser.Email;
            var cacheManager = DependencyRegistery.Resolve<ICacheManager>();
            var accessList = cacheManager.Retrieve<IList<CaldabexAuthorizationModel>>(cacheKey);
            // Any returns false on an empty list, so an empty cached list also denies access.
            return accessList != null && accessList.Any(status => status.EntityId == EntityId && status.EntityType == EntityType && status.OperationId == OperationId);
        }

    }
}
