using System.ComponentModel.DataAnnotations;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// Backed by short; values 1 to 18 are plain codes, not flags, and the display text comes from
    /// WebResource through the Display attribute rather than LocalizedDescription. Started covers a
    /// user who left the exam and came back later. Finished means either the time ran out or the
    /// user ended the exam. Finalized means the answer sheet is scored and can no longer be edited.
    /// ScoredByUser holds a qualifier-style grade set for the exam, while ScoredBySystem holds a
    /// numeric score that can be summed. Corrected relates to Finalized; AnswerdObjection and
    /// Objected relate to each other. HasNotTakePart means an answer sheet exists but the user
    /// never took part. NoScore, MaxScore, MinScore and AverageScore describe how a result is
    /// picked across attempts; AverageScore is used in the answer sheet history on the admin side.
    /// </summary>
    public enum UserExamStatus : short
    {
        /// <summary>
        /// شروع شده
        /// </summary>
        [Display(Name = nameof(WebResource.Started), ResourceType = typeof(WebResource))]
        Started = 1, // => کاربر شرکت در آزمون که به هر دلیلی رفتن به آزمون روش خوردگه است وبعد مدتی به آزمون بر گردد حالت استارت شده خواهد بود

        /// <summary>
        /// تمام شده (پاسخ نامه ها را به سرور ارسال کره - پاسخ نامه را داده)
        /// </summary>
        [Display(Name = nameof(WebResource.Finished), ResourceType = typeof(WebResource))]
        Finished = 2, // => کاربر -مدت آزمون تمام شده باشد 2- یا آزمون را تمام کرده باشد

        /// <summary>
        /// نهایی شده (نمره و پاسخ نامه نهایی. دیگر امکان ویرایش وجود ندارد)
        /// </summary>
        [Display(Name = nameof(WebResource.Finalized), ResourceType = typeof(WebResource))]
        Finalized = 3, // => پاسخ نامه با نمره مشخص شده دیگر امکان ویرایش وجود ندارد

        /// <summary>
        /// توسط کاربر نمره گرفته است
        /// </summary>
        [Display(Name = nameof(WebResource.ScoredByUser), ResourceType = typeof(WebResource))]
        ScoredByUser = 4, // => مقدار نمره کاربر از جنس کالیفایر تعین شده برای آن آزمون گزاری است

        /// <summary>
        /// توسط سیستم نمره گرفته است
        /// </summary>
        [Display(Name = nameof(WebResource.ScoredBySystem), ResourceType = typeof(WebResource))]
        ScoredBySystem = 5, // => مقدار نمره کاربر از جنس عددی است و قابل جمله پذیری است

        /// <summary>
        /// منقضى شده
        /// </summary>
        [Display(Name = nameof(WebResource.ExpiredExam), ResourceType = typeof(WebResource))]
        ExpiredExam = 6, // => چنان چه دکر امبرو منقضی شده باشد

        /// <summary>
        /// فقط با یک بار شروع توسط کاربر
        /// </summary>
        [Display(Name = nameof(WebResource.StartedByUserAndOneTimeOnly), ResourceType = typeof(WebResource))]
        StartedByUserAndOneTimeOnly = 7,

        /// <summary>
        /// اصلاح شده توسط ادمین
        /// </summary>
        [Display(Name = nameof(WebResource.Corrected), ResourceType = typeof(WebResource))]
        Corrected = 8, // => مربوط به شماره 3 است

        /// <summary>
        ///  پاسخ اعتراض نمره توسط ادمین
        /// </summary>
        [Display(Name = nameof(WebResource.AnswerdObjection), ResourceType = typeof(WebResource))]
        AnswerdObjection = 9, // => مربوط به شماره 10 است

        /// <summary>
        ///   اعتراض به نمره
        /// </summary>
        [Display(Name = nameof(WebResource.Objected), ResourceType = typeof(WebResource))]
        Objected = 10, // => مربوط به شماره 9 است

        /// <summary>
        ///      عدم شرکت در آزمون
        /// </summary>
        [Display(Name = nameof(WebResource.HasNotTakePart), ResourceType = typeof(WebResource))]
        HasNotTakePart = 11, // => پاسخ نامه برای کاربر ایجاد شده اما شرکت در آزمون نداشته

        /// <summary>
        /// ورود مجدد
        /// </summary>
        [Display(Name = nameof(WebResource.ReEntered), ResourceType = typeof(WebResource))]
        ReEntered = 12, // => مربوط به شماره 12 آست

        /// <summary>
        /// قبول در آزمون
        /// </summary>
        [Display(Name = nameof(WebResource.AcceptedInExam), ResourceType = typeof(WebResource))]
        AcceptedInExam = 13, // => نتیجه آزمون کاربر قبولی است

        /// <summary>
        /// مردود در آزمون
        /// </summary>
        [Display(Name = nameof(WebResource.RejectedInExam), ResourceType = typeof(WebResource))]
        RejectedInExam = 14, // => نتیجه آزمون کاربر مردود است

        /// <summary>
        /// بدون امتیاز
        /// </summary>
        [Display(Name = nameof(WebResource.NoScore), ResourceType = typeof(WebResource))]
        NoScore = 15, // => وقتی استیوس از نوع استارت است یا همه آزمون نیا بدون شرکت کاربر ترکیب می شود یا از نوع شروع شده می باشد و دیگر چیزی مثل زمان شود بیشترین امتیاز ممکن در آن نوبت قرار می گیرد

        /// <summary>
        /// بالاترین امتیاز
        /// </summary>
        [Display(Name = nameof(WebResource.MaxScore), ResourceType = typeof(WebResource))]
        MaxScore = 16, // => وقتی استیوس از نوعی است که تا به حال بیشترین امتیاز گرفته 

        /// <summary>
        /// کمترین امتیاز
        /// </summary>
        [Display(Name = nameof(WebResource.MinScore), ResourceType = typeof(WebResource))]
        MinScore = 17, // => وقتی استیوس از نوعی است که تا به حال کمترین امتیاز گرفته

        /// <summary>
        /// میانگین امتیاز
        /// در قسمت تاریخچه پاسخ نامه در آزمون در پشتیبان به کار می رود
        /// </summary>
        [Display(Name = nameof(WebResource.AverageScore), ResourceType = typeof(WebResource))]
        AverageScore = 18, // => وقتی نوعی به جز استارت پیدا کره
    }
}
