using System;
using Caldabex.LMS.Common.Enums;

namespace Caldabex.LMS.Framework.Utility
{
    public class LmsHelper
    {
        /// <summary>
        /// LessonActive when now is inside [StartDate, EndDate], or whenever EndDate is missing even if
        /// the start lies in the future; LessonNotStarted when it starts later; LessonExpire when it ended; null
        /// when only StartDate is missing and EndDate is today or later.
        /// </summary>
        public static PresentedLessonTimeStatus? GetPresentedLessonTimeStatus(DateTime? StartDate, DateTime? EndDate)
        {
            var Now = DateTime.Now;

            if ((StartDate <= Now && EndDate >= Now && StartDate.HasValue) || !EndDate.HasValue)
                return PresentedLessonTimeStatus.LessonActive;

            if (StartDate > Now && StartDate.HasValue)
                return PresentedLessonTimeStatus.LessonNotStarted;

            if (EndDate < Now && EndDate.HasValue)
                return PresentedLessonTimeStatus.LessonExpire;

            return null;
        }
    }
}
