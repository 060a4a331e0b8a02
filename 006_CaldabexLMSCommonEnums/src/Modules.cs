/*
 * Lists the system's modules under fixed integer values 1 through 34. Each value carries a
 * ModuleDescription attribute with a display label, mostly in Persian and a few in English.
 * Because every value is explicit, reordering members keeps their numbers, and anything that
 * stores a module as an integer depends on these exact numbers.
 */
using System.ComponentModel;
using Caldabex.LMS.Common.Resource;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// No member has the value 0, so default(Modules) or an uninitialised field matches no named
    /// module.
    /// </summary>
    public enum Modules
    {
        [ModuleDescription("سامانه یادگیری الکترونیکی")]
        LMS = 1,

        [ModuleDescription("دپارتمان")]
        Branch = 2,

        [ModuleDescription("آزمون")]
        Exam = 3,

        [ModuleDescription("کلاس مجازی")]
        VirtualClass = 4,

        [ModuleDescription("تالار گفتگو")]
        Forum = 5,

        [ModuleDescription("تکلیف")]
        Practice = 6,

        [ModuleDescription("پروژه")]
        Project = 7,

        [ModuleDescription("اسکورم")]
        Scorm = 8,

        [ModuleDescription("سیستم پیام")]
        Message = 9,

        [ModuleDescription("اعلانات")]
        Announcement = 10,

        [ModuleDescription("اطلاع رسانی")]
        Notification = 11,

        [ModuleDescription("دسته بندی")]
        Category = 12,

        [ModuleDescription("نظر سنجی")]
        Survey = 13,

        [ModuleDescription("گروه آموزشی")]
        Department = 14,

        [ModuleDescription("وانا")]
        Dorberen = 15,

        [ModuleDescription("شخصی سازی متن ها")]
        Resource = 16,

        [ModuleDescription("ارسال رکورد صدا")]
        SendRecordSound = 17,

        [ModuleDescription("ویرایشگر تصویر")]
        ImageEditor = 18,

        [ModuleDescription("گروه بندی اعضا")]
        MembershipUsergroup = 19,

        [ModuleDescription("کاربران آنلاین")]
        OnlineUser = 20,

        [ModuleDescription("امنیت")]
        Security = 21,

        /// <summary>
        /// From here on, several labels are plain English text, while the rest are Persian.
        /// </summary>
        [ModuleDescription("Patch")]
        Patch = 22,

        [ModuleDescription("مدیریت تنظیمات فایل")]
        ManagefilesSetting = 23,

        [ModuleDescription("اسکای روم")]
        Skyroom= 24,

        [ModuleDescription("گیمیفیکیشن")]
        Gamification=25,


        [ModuleDescription("H5P")]
        H5P = 26,

        [ModuleDescription("ContentRepository")]
        ContentRepository = 27,

        [ModuleDescription("QuestionAnswer")]
        QuestionAnswer = 28,

        [ModuleDescription("PracticeAnswer")]
        PracticeAnswer = 29,

        [ModuleDescription("سوالات متداول")]
        Faq = 30,

        [ModuleDescription("پرسش و پاسخ")]
        QA = 31,

        [ModuleDescription("سیترا")]
        Citra = 32,

        [ModuleDescription("ویدئو")]
        Video = 33,

        /// <summary>
        /// Content holds the highest value, 34. A new member needs an unused number, because
        /// reusing one would make two names share a single value.
        /// </summary>
        [ModuleDescription("محتوا")]
        Content = 34,
      
    }
}
