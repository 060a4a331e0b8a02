using System;
using Caldabex.LMS.Common.Enums;

namespace Caldabex.LMS.Common.Helper
{
    public static class Helper
    {
        /// <summary>
        /// The language of a culture name: "fa" and "fa-IR" are Persian, anything else English.
        /// </summary>
        public static Language CurrentLanguage(string cultureName)
        {
            return cultureName != null && cultureName.StartsWith("fa", StringComparison.OrdinalIgnoreCase)
                ? Language.Persian
                : Language.English;
        }
    }
}

// Imported by 008's files, which use no type from them.
namespace Caldabex.LMS.Common.Helpers { }
namespace Caldabex.LMS.Common.ViewModels { }
namespace Caldabex.LMS.Common.Strings { }
