using System.Web;
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Common.Helper;
using Caldabex.LMS.Common.ViewModels;

namespace Caldabex.LMS.Framework.Utility
{
    /// <summary>
    /// Contains utility methods to be used in developing web applications.
    /// </summary>
    public class ResourceHelper 
    {

        /// <summary>
        /// BranchId and Culture together make the key unique, so two branches or two cultures never
        /// share a cached resource set.
        /// </summary>
        public static string GenerateResourceCasheKey(int BranchId ,string Culture)
        {
            return ($"Resource>|BranchId:{BranchId}|Culture:{Culture}|");
        }

        public static string GenerateLanguageListCasheKey(int BranchId)
        {
            return ($"LanguageList>|BranchId:{BranchId}|");
        }

    }
}
