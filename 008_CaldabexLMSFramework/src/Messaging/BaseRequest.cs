/*
 * Common request base carrying branch, user and entity context. The copy constructor takes branch
 * and user from another request, and GetResourceFromXml looks up localized strings in a dictionary
 * held in the memory cache.
 */
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Framework.Caching;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Messaging
{
    public class BaseRequest
    {
        public BaseRequest()
        {
        }

        public BaseRequest(BaseRequest baseRequest)
        {
            // A null source gives branch 1, user 1 and empty titles. EntityId, EntityType and
            // UserIds are not copied in either case.
            this.BranchId = baseRequest == null ? 1 : baseRequest.BranchId;
            this.BranchTitle = baseRequest == null ? "" : baseRequest.BranchTitle;
            this.UserId = baseRequest == null ? 1 : baseRequest.UserId;
            this.UserName = baseRequest == null ? "" : baseRequest.UserName;
        }

        public string GetResourceFromXml(string Key)
        {
            // Keys are lowercased before lookup, so the cached dictionary must hold lowercase
            // keys. The cache key depends on BranchId and the current thread's culture.
            Key = Key.ToLower();
            var Cachekey = ResourceHelper.GenerateResourceCasheKey(this.BranchId,
                Common.Helper.Helper.CurrentLanguage(
                    System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToLower()).ToString());
            // When the cache entry or key is missing, or the lookup throws, the lowercased key
            // itself is returned. For example, GetResourceFromXml("Save") then returns "save".
            var ResStr = Key;

            try
            {
                if (MemoryCacheProvider.Contains(Cachekey))
                {
                    var ResourceDic = MemoryCacheProvider
                        .Get(Cachekey) as System.Collections.Generic.Dictionary<string, string>;
                    if (ResourceDic.ContainsKey(Key))
                    {
                        ResStr = ResourceDic[Key];
                    }
                }
            }
            catch { }

            return ResStr;
        }

        public int BranchId { get; set; }
        public string BranchTitle { get; set; }
        public int UserId { get; set; }
        public int[] UserIds { get; set; }
        public string UserName { get; set; }
        public int EntityId { get; set; }
        public EntityType EntityType { get; set; }
    }
}
