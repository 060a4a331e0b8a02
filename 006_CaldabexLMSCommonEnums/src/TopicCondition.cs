using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// انواع وضعیت مباحث
    /// </summary>
    public enum TopicCondition
    {
        /// <summary>
        /// شرکت در مباحثه و داشته حداقل همکنشی
        /// </summary>
        [LocalizedDescription(nameof(WebResource.ParticipatingInTopicAndHavingPost), typeof(WebResource))]
        HavingPost = 1,
        /// <summary>
        /// داشتن پاسخ تایید شده در مباحثه
        /// </summary>
        [LocalizedDescription(nameof(WebResource.HavingConfirmedPostInTopic), typeof(WebResource))]
        HavingConfirmedPost = 2
    }
}
