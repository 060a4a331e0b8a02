/*
 * Plain holder of a single cache key string, with no logic.
 */
namespace Caldabex.LMS.Framework.Queuing.Params
{
    public class ClearCacheParam
    {
        public string CacheKey { get; set; }
    }
}
