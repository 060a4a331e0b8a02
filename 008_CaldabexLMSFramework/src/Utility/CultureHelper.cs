using System.Threading;

namespace Caldabex.LMS.Framework.Utility
{
    public static class CultureHelper
    {
        /// <summary>
        /// Whether the current UI culture (e.g. fa-IR) is written right to left.
        /// </summary>
        public static bool IsRighToLeft()
        {
            return Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft;
        }
    }
}
