/*
 * Holds string.Format patterns for cache keys. Each one puts the branch id inside |BranchId:{0}|,
 * the same segment that BrancheBaseKey produces.
 */
namespace Caldabex.LMS.Framework.Utility
{
    public class MemoryCacheConstantHelper
    {
        public const string BrancheBaseKey = "|BranchId:{0}|";


        /// <summary>
        /// Example: branch 3 and user 42 give UserAccessCache&gt;|BranchId:3|UserId:42|.
        /// </summary>
        public const string useraccesscacheBranchidUserid = "UserAccessCache>|BranchId:{0}|UserId:{1}|";
        public const string definitioncacheallBranchidDefinition = "DefinitionCacheAll>|BranchId:{0}|Definition:{1}|";
        public const string definitioncacheBranchid = "DefinitionCache>|BranchId:{0}|";
        public const string ResourceCacheKey = "Resource>|BranchId:{0}|Culture:{1}|";
        public const string LanguageListCacheKey = "LanguageList>|BranchId:{0}|";

        public const string HasAccessRoleOpertaion = "HasAccessRoleOpertaion>|BranchId:{0}|";
        public const string HasAccessUserRole = "HasAccessUserRole>|BranchId:{0}|UserId:{1}";
    }
}
