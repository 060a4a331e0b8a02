using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// وضعیت نظارت پویا جلسه پیش ارائه شده
    /// </summary>
    public enum PresentedLessonStatus : byte
    {
        /// <summary>
        /// عادی
        /// </summary>
        [LocalizedDescription(nameof(WebResource.Normal), typeof(WebResource))]
        Normal = 0b000,
        /// <summary>
        /// خودآموز
        /// </summary>
        [LocalizedDescription(nameof(WebResource.SelfStudy), typeof(WebResource))]
        SelfStudy = 0b001,
        /// <summary>
        ///مجازی
        /// </summary>
        [LocalizedDescription(nameof(WebResource.Virtual), typeof(WebResource))]
        Virtual = 0b010,
        /// <summary>
        /// خودآموز/مجازی
        /// </summary>
        [LocalizedDescription(nameof(WebResource.Blended), typeof(WebResource))]
        Blended = 0b011
    }
}
