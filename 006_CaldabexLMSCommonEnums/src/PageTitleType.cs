namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// عنوان صفحه
    /// </summary>
    public enum PageTitleType
    {
        /// <summary>
        /// داشبورد
        /// </summary>
        Dashboard = 1,
        /// <summary>
        ///درختواره
        /// </summary>
        Branch = 2,
        /// <summary>
        ///جلسات تدریس
        /// </summary>
        Lesson = 3,
        /// <summary>
        /// جلسات از پیش ارائه شده
        /// </summary>
        PresetedLesson = 4,
        /// <summary>
        /// آزمون
        /// </summary>
        Exam = 5,
        /// <summary>
        /// ویدئو
        /// </summary>
        Video = 6,
        /// <summary>
        /// اسکورم
        /// </summary>
        Scorm = 7,
        /// <summary>
        /// مسیر آموزشی
        /// </summary>
        LearningPath = 8,
        /// <summary>
        /// تکلیف
        /// </summary>
        Practice = 9,
        /// <summary>
        /// قوانین
        /// </summary>
        Terms = 10,
        /// <summary>
        /// گواهینامه
        /// </summary>
        Certificate = 11,
        /// <summary>
        /// مباحثه
        /// </summary>
        Topic = 12,
        /// <summary>
        /// جلسه مجازی
        /// </summary>
        Meeting = 13,
        /// <summary>
        /// پیغامرسان
        /// </summary>
        Message = 14,
        /// <summary>
        /// لیست
        /// </summary>
        List = 15,
        /// <summary>
        /// اعلانات
        /// </summary>
        Notification = 16,
        EvaluationType = 17,
        NoticePage = 18,
        CourseDetail = 19,
        ExamClassTitle = 20,
        ExamReport = 21,
        SurveyTitle = 22,
        SurveyReport = 23,
        EvaluationTitle = 24,
    }
}
