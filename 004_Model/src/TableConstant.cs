namespace Model
{
    /// <summary>
    /// Database table names. Each value must match the table name exactly, because a mismatch maps
    /// an entity to a table that does not exist.
    /// </summary>
    public static class TableConstant
    {
        /// <summary>
        /// Same string as the Announcement entity's [Table] name. Keep the two in step when either
        /// changes.
        /// </summary>
        public const string Announcement = "Announcement";
        /// <summary>
        /// Same string as the ClosedAnnouncement entity's [Table] name.
        /// </summary>
        public const string ClosedAnnouncement = "ClosedAnnouncement";

        /// <summary>
        /// جدول وضعیت فعالیت 
        /// الصاق فایل
        /// </summary>
        public const string AttachmentActivityStatus = "AttachmentActivityStatus";

        /// <summary>
        /// جدول فایل های پیوست
        /// </summary>
        public const string AttachmentFile = "AttachmentFile";

        /// <summary>
        /// جدول امتیازات جزئی فایل های پیوست
        /// </summary>
        public const string AttachmentFilePoint = "AttachmentFilePoint";

        /// <summary>
        /// جدول امتیازات نهایی فایل های پیوست
        /// </summary>
        public const string AttachmentFileScore = "AttachmentFileScore";

        /// <summary>
        /// جدول نوع فایل مجاز و غیر مجاز
        /// </summary>
        public const string AttachmentMimeType = "AttachmentMimeType";

        /// <summary>
        /// جدول نوع فایل مجاز و غیر مجاز
        /// </summary>
        public const string AttachmentMimeTypeValidation = "AttachmentMimeTypeValidation";

        /// <summary>
        /// جدول محدودیت های مرتبط با فایل های پیوست
        /// </summary>
        public const string AttachmentRestriction = "AttachmentRestriction";

        /// <summary>
        /// جدول مربوط به محتواهای آموزشی
        /// </summary>
        public const string Content = "Content";

        /// <summary>
        /// جدول وضعیت فعالیت های مربوط به محتواهای آموزشی
        /// </summary>
        public const string ContentActivityStatus = "ContentActivityStatus";

        /// <summary>
        /// جدول فایل های پیوست مربوط محتواهای آموزشی
        /// </summary>
        public const string ContentAttachmentFile = "ContentAttachmentFile";

        /// <summary>
        /// جدول امتیازات جزئی مرتبط با محتواهای آموزشی
        /// </summary>
        public const string ContentPoint = "ContentPoint";

        /// <summary>
        /// جدول امتیازات نهایی مرتبط با محتواهای آموزشی
        /// </summary>
        public const string ContentScore = "ContentScore";

        /// <summary>
        /// جدول شهر
        /// </summary>
        public const string City = "City";

        /// <summary>
        /// جدول مربوط به ایجنت های مرورگر
        /// </summary>
        public const string Agent = "Agent";

        /// <summary>
        /// جدول ماژول های غیر قابل دسترس
        /// </summary>
        public const string DisabledModule = "DisabledModule";

        /// <summary>
        /// جدول ماژول ها
        /// </summary>
        public const string Module = "Module";

        /// <summary>
        /// جدول استان
        /// </summary>
        public const string Province = "Province";

        /// <summary>
        /// جدول گواهی
        /// </summary>
        public const string Certificate = "Certificate";

        /// <summary>
        /// جدول قالب گواهی
        /// </summary>
        public const string CertificateTemplate = "CertificateTemplate";

        /// <summary>
        /// جدول فایل های پیوستی قالب های گواهی
        /// </summary>
        public const string CertificateTemplateAttachmentFile = "CertificateTemplateAttachmentFile";

        /// <summary>
        /// جدول رخداد های دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonCertificate = "PresentedLessonCertificate";

        /// <summary>
        /// جدول گواهی های کاربران
        /// </summary>
        public const string UserCertificate = "UserCertificate";

        /// <summary>
        /// جدول واحد های سازمانی
        /// </summary>
        public const string Department = "Department";

        /// <summary>
        /// جدول تقویم واحدهای سازمانی
        /// </summary>
        public const string DepartmentCalendar = "DepartmentCalendar";

        /// <summary>
        /// جدول مدیران واحد های سازمانی
        /// </summary>
        public const string DepartmentManager = "DepartmentManager";

        /// <summary>
        /// جدول رخداد های کلاس مجازی مرتبط با واحدهای سازمانی
        /// </summary>
        public const string DepartmentVc = "DepartmentVc";

        /// <summary>
        /// جدول واحد های سازمانی دعوت شده در کلاس های مجازی
        /// </summary>
        public const string PresentedLessonDepartment = "PresentedLessonDepartment";

        /// <summary>
        /// جدول واحد های سازمانی دعوت شده در کلاس های مجازی به عنوان مربی دوم
        /// </summary>
        public const string SecondaryPresentedLessonDepartment = "SecondaryPresentedLessonDepartment";

        /// <summary>
        /// جدول ارتباط واحد های سازمانی با کاربران
        /// </summary>
        public const string UserDepartment = "UserDepartment";

        /// <summary>
        /// جدول بانک آزمون ها
        /// </summary>
        public const string AutoExam = "AutoExam";

        /// <summary>
        /// جدول اطلاعات مربوط به بانک آزمون ها
        /// </summary>
        public const string AutoExamInfo = "AutoExamInfo";

        /// <summary>
        /// جدول پرسش های تشریحی
        /// </summary>
        public const string DescriptiveQuestion = "DescriptiveQuestion";

        /// <summary>
        /// جدول پاسخ های پرسش های تشریحی
        /// </summary>
        public const string DescriptiveQuestionAnswer = "DescriptiveQuestionAnswer";

        /// <summary>
        /// جدول میزان دشواری پرسش های آزمون
        /// </summary>
        public const string DifficultyDegree = "DifficultyDegree";

        /// <summary>
        /// جدول آزمون ها
        /// </summary>
        public const string Exam = "Exam";

        /// <summary>
        /// جدول وضعیت فعالیت
        /// </summary>
        public const string ExamActivityStatus = "ExamActivityStatus";

        /// <summary>
        /// جدول شرایط تکمیل آزمون ها
        /// </summary>
        public const string ExamCompletionCondition = "ExamCompletionCondition";

        /// <summary>
        /// جدول وضعیت شرکت کنندگان آزمون
        /// </summary>
        public const string ExamParticipantStatus = "ExamParticipantStatus";

        /// <summary>
        /// جدول زمان های شرکت در آزمون
        /// </summary>
        public const string ExamParticipantTime = "ExamParticipantTime";

        /// <summary>
        /// جدول امتیازات جزئی آزمون
        /// </summary>
        public const string ExamPoint = "ExamPoint";

        /// <summary>
        /// جدول پرسش های آزمون
        /// </summary>
        public const string ExamQuestion = "ExamQuestion";

        /// <summary>
        /// جدول لاگ بازنشانی آزمون های آزاد
        /// </summary>
        public const string ExamResetLog = "ExamResetLog";

        /// <summary>
        /// جدول امتیازات نهائی آزمون
        /// </summary>
        public const string ExamScore = "ExamScore";

        /// <summary>
        /// جدول لاگ امتیازات نهایی آزمون
        /// </summary>
        public const string ExamScoreLog = "ExamScoreLog";

        /// <summary>
        /// جدول پرسش های چند گزینه ای
        /// </summary>
        public const string MultipleChoice = "MultipleChoice";

        /// <summary>
        /// جدول پاسخ های پرسش های چند گزینه ای
        /// </summary>
        public const string MultipleChoiceAnswer = "MultipleChoiceAnswer";

        /// <summary>
        /// جدول گزینه های مرتب شده
        /// </summary>
        public const string OrderedChoice = "OrderedChoice";

        /// <summary>
        /// جدول پرسش ها
        /// </summary>
        public const string Question = "Question";

        /// <summary>
        /// جدول ساختارهای پرسش
        /// </summary>
        public const string QuestionStructure = "QuestionStructure";

        /// <summary>
        /// جدول گزینه های مرتبط با هم
        /// </summary>
        public const string RelatedChoice = "RelatedChoice";

        /// <summary>
        /// جدول پرسش های تک گزینه ای
        /// </summary>
        public const string SingleChoice = "SingleChoice";

        /// <summary>
        /// جدول پاسخ های پرسش های تک گزینه ای
        /// </summary>
        public const string SingleChoiceAnswer = "SingleChoiceAnswer";

        /// <summary>
        /// جدول پاسخ های شرکت کنندگان آزمون در پرسش های تشریحی
        /// </summary>
        public const string UserAutoExamDescriptiveQuestionAnswer = "UserAutoExamDescriptiveQuestionAnswer";

        /// <summary>
        /// جدول پاسخ های شرکت کنندگان آزمون در پرسش های چند گزینه ای
        /// </summary>
        public const string UserAutoExamMultipleChoiceAnswer = "UserAutoExamMultipleChoiceAnswer";

        /// <summary>
        /// جدول پرسش های شرکت کنندگان آزمون
        /// </summary>
        public const string UserAutoExamQuestion = "UserAutoExamQuestion";

        /// <summary>
        /// جدول پاسخ های شرکت کنندگان آزمون در پرسش های تک گزینه ای
        /// </summary>
        public const string UserAutoExamSingleChoiceAnswer = "UserAutoExamSingleChoiceAnswer";

        /// <summary>
        /// جدول نوع خروجی
        /// </summary>
        public const string ExportType = "ExportType";

        /// <summary>
        /// جدول انجمن
        /// </summary>
        public const string Forum = "Forum";

        /// <summary>
        /// جدول پست ها
        /// </summary>
        public const string Post = "Post";

        /// <summary>
        /// جدول فایل های پیوست پست
        /// </summary>
        public const string PostAttachmentFile = "PostAttachmentFile";

        /// <summary>
        /// جدول پستهایی که کاربران به آنها لایک داده اند
        /// </summary>
        public const string PostLike = "PostLike";

        /// <summary>
        /// جدول پستهایی که کاربران به آنها دیس لایک داده اند
        /// </summary>
        public const string PostDisLike = "PostDisLike";

        /// <summary>
        /// Table of post views in the forum group. It has no summary, unlike its neighbours.
        /// </summary>
        public const string PostView = "PostView";

        /// <summary>
        /// جدول تاپیک ها
        /// </summary>
        public const string Topic = "Topic";



        /// <summary>
        /// جدول وضعیت های فعالیت های مربوط به تاپیک های آزمایشگاه تصمیم
        /// </summary>
        public const string TopicActivityStatus = "TopicActivityStatus";

        /// <summary>
        /// جدول شرایط تکمیل تاپیک های آزمایشگاه تصمیم
        /// </summary>
        public const string TopicCompletionCondition = "TopicCompletionCondition";

        /// <summary>
        /// جدول امتیازهای جزئی مربوط به تاپیک های آزمایشگاه تصمیم
        /// </summary>
        public const string TopicPoint = "TopicPoint";

        /// <summary>
        /// جدول امتیازات جزئی مربوط به تاپیک های آزمایشگاه تصمیم
        /// </summary>
        public const string TopicScore = "TopicScore";

        /// <summary>
        /// جدول لاگ امتیازات جزئی مربوط به تاپیک های آزمایشگاه تصمیم
        /// </summary>
        public const string TopicScoreLog = "TopicScoreLog";

        /// <summary>
        /// جدول مدال
        /// </summary>
        public const string Badge = "Badge";

        /// <summary>
        /// جدول زبان
        /// </summary>
        public const string Language = "Language";

        /// <summary>
        /// جدول شعب زبان
        /// </summary>
        public const string LanguageBranch = "LanguageBranch";

        /// <summary>
        /// جدول زبان ترجمه
        /// </summary>
        public const string Translation = "Translation";

        /// <summary>
        /// جدول هیئت علمی دوره های ارائه شده
        /// </summary>
        public const string Section = "Section";

        /// <summary>
        /// جدول شیوه های آموزشی رخدادهای دوره های ارائه شده
        /// </summary>
        public const string SectionDetail = "SectionDetail";

        /// <summary>
        /// جدول فایل های پیوست شیوه های آموزشی 
        /// </summary>
        public const string SectionDetailAttachmentFile = "SectionDetailAttachmentFile";

        /// <summary>
        /// جدول شیوه های آموزشی مربوط به آزمون 
        /// </summary>
        public const string SectionDetailExam = "SectionDetailExam";

        /// <summary>
        /// جدول واحدهای ساختاری مربوط به شیوه آموزشی پرش
        /// </summary>
        public const string SectionDetailJump = "SectionDetailJump";

        /// <summary>
        /// جدول شیوه های آموزشی مربوط به جلسه مجازی
        /// </summary>
        public const string SectionDetailMeeting = "SectionDetailMeeting";

        /// <summary>
        /// جدول وضعیت فعالیت
        /// </summary>
        public const string SectionDetailMeetingActivityStatus = "SectionDetailMeetingActivityStatus";

        /// <summary>
        /// جدول شرایط تکمیل جلسه کلاسی
        /// </summary>
        public const string SectionDetailMeetingCompletionCondition = "SectionDetailMeetingCompletionCondition";

        /// <summary>
        /// جدول جزئیات ارائه جلسه مجازی
        /// </summary>
        public const string SectionDetailMeetingPoint = "SectionDetailMeetingPoint";

        /// <summary>
        /// جدول امتیازات نهایی جلسه مجازی
        /// </summary>
        public const string SectionDetailMeetingScore = "SectionDetailMeetingScore";

        /// <summary>
        /// جدول لاگ کلاس های درس مجازی
        /// </summary>
        public const string SectionDetailMeetingSession = "SectionDetailMeetingSession";

        /// <summary>
        /// جدول شیوه های آموزشی مربوط به آزمایشگاه تصمیم
        /// </summary>
        public const string SectionDetailPractice = "SectionDetailPractice";

        /// <summary>
        /// جدول نیازمندی های شیوه آموزشی
        /// </summary>
        public const string SectionDetailPrerequisite = "SectionDetailPrerequisite";

        /// <summary>
        /// جدول شیوه های آموزشی مربوط به سکرم
        /// </summary>
        public const string SectionDetailScorm = "SectionDetailScorm";

        /// <summary>
        /// جدول شیوه های آموزشی مربوط به نظرسنجی
        /// </summary>
        public const string SectionDetailSurvey = "SectionDetailSurvey";

        /// <summary>
        /// جدول شیوه های آموزشی مربوط به تاپیک
        /// </summary>
        public const string SectionDetailTopic = "SectionDetailTopic";

        /// <summary>
        /// جدول تعیین وضعیت ورود کاربر به دوره
        /// </summary>
        public const string UserEntranceStatus = "UserEntranceStatus";


        /// <summary>
        /// جدول جزئیات ارائه کلاس مجازی اسکای روم
        /// </summary>
        public const string SectionDetailSkyroomActivityStatus = "SectionDetailSkyroomActivityStatus";

        /// <summary>
        /// جدول جزئیات ارائه کلاس مجازی اسکای روم
        /// </summary>
        public const string SectionDetailSkyroomPoint = "SectionDetailSkyroomPoint";

        /// <summary>
        /// جدول امتیازات نهایی کلاس مجازی اسکای روم
        /// </summary>
        public const string SectionDetailSkyroomScore = "SectionDetailSkyroomScore";

        /// <summary>
        /// جدول شرکت کنندگان در کلاس های مجازی اسکای روم
        /// </summary>
        public const string SectionDetailSkyroomSession = "SectionDetailSkyroomSession";


        /// <summary>
        /// جدول تغییرات بانک اطلاعاتی
        /// </summary>
        public const string __MigrationHistory = "__MigrationHistory";

        /// <summary>
        /// جدول شعب
        /// </summary>
        public const string Branch = "Branch";

        /// <summary>
        /// جدول زمان خط فعال بودن شعب
        /// </summary>
        public const string BranchOperationActiveTimeLine = "BranchOperationActiveTimeLine";

        /// <summary>
        /// جدول شعب غیر فعال
        /// </summary>
        public const string BranchOperationDisable = "BranchOperationDisable";

        /// <summary>
        /// جدول دسته بندی دوره ها
        /// </summary>
        public const string Category = "Category";

        /// <summary>
        /// جدول دوره ها
        /// </summary>
        public const string Lesson = "Lesson";

        /// <summary>
        /// جدول نوع دوره
        /// </summary>
        public const string LessonType = "LessonType";

        /// <summary>
        /// جدول رخداد های دوره های ارائه شده
        /// </summary>
        public const string PresentedLesson = "PresentedLesson";

        /// <summary>
        /// جدول رخداد های آموزشی دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonActivity = "PresentedLessonActivity";

        /// <summary>
        /// جدول امتیازات جزئی فعالیت های دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonActivityScore = "PresentedLessonActivityScore";

        /// <summary>
        /// جدول لاگ امتیازات جزئی فعالیت های دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonActivityScoreLog = "PresentedLessonActivityScoreLog";

        /// <summary>
        /// جدول تقویم رخدادهای دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonCalendar = "PresentedLessonCalendar";

        /// <summary>
        /// جدول دسته های دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonCategory = "PresentedLessonCategory";

        /// <summary>
        ///  جدول لوگو های رخدادهای دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonLogo = "PresentedLessonLogo";

        /// <summary>
        /// جدول امتیازات نهائی دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonScore = "PresentedLessonScore";

        /// <summary>
        /// جدول برچسب های دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonTag = "PresentedLessonTag";

        /// <summary>
        /// جدول برچسب ها
        /// </summary>
        public const string Tag = "Tag";

        /// <summary>
        /// جدول درخواست دوره، شرکت در دوره ها
        /// </summary>
        public const string TakeCourse = "TakeCourse";

        /// <summary>
        /// جدول نیمسال
        /// </summary>
        public const string Term = "Term";

        /// <summary>
        /// جدول کاربران شرکت کننده در دوره ها
        /// </summary>
        public const string UserTakeCourse = "UserTakeCourse";

        /// <summary>
        /// جدول مربوط به اضافه و حذف کردن
        /// </summary>
        public const string AddAndDelete = "AddAndDelete";

        /// <summary>
        /// جدول مربوط به کاربرانی که در اکسل ثبت شده اند
        /// </summary>
        public const string ExcelUser = "ExcelUser";

        /// <summary>
        /// جدول مربوط به دوره هایی که در اکسل مشخص شده است
        /// </summary>
        public const string ExcelUserLesson = "ExcelUserLesson";

        /// <summary>
        /// جدول تلاش های ناموفق مربوط به ورود به سیستم
        /// </summary>
        public const string FailedLoginAttempt = "FailedLoginAttempt";

        /// <summary>
        /// جدول تاریخچه کاربران آنلاین در سیستم
        /// </summary>
        public const string OnlineUsersHistory = "OnlineUsersHistory";

        /// <summary>
        /// جدول عملیات
        /// </summary>
        public const string Operation = "Operation";

        /// <summary>
        /// جدول تلاش های ناموفق مربوط به ورود به سیستم
        /// </summary>
        public const string PersonFailedLogin = "PersonFailedLogin";

        /// <summary>
        /// جدول کلیدهای پروفایل
        /// </summary>
        public const string ProfileKey = "ProfileKey";

        /// <summary>
        /// جدول نقش
        /// </summary>
        public const string Role = "Role";

        /// <summary>
        /// جدول ارتباط دهنده بین نقش ها و عملیات
        /// </summary>
        public const string RoleOperation = "RoleOperation";

        /// <summary>
        /// جدول قالب های نقش عملیات
        /// </summary>
        public const string RoleOperationTemplate = "RoleOperationTemplate";

        /// <summary>
        /// جدول اطلاعات پایه کاربران سیستم
        /// </summary>
        public const string User = "User";

        /// <summary>
        /// جدول ارتباط کاربران شعب
        /// </summary>
        public const string UserBranch = "UserBranch";

        /// <summary>
        /// جدول تائید حساب های کاربری
        /// </summary>
        public const string UserConfirmation = "UserConfirmation";
        /// <summary>
        /// جدول اطلاعات تکمیلی کاربران سیستم
        /// </summary>
        public const string UserDetail = "UserDetail";

        /// <summary>
        /// جدول گروه کاربران
        /// </summary>
        public const string UserGroup = "UserGroup";

        /// <summary>
        /// جدول اعضای گروه کاربران
        /// </summary>
        public const string UserGroupMember = "UserGroupMember";

        /// <summary>
        /// جدول اطلاعات اصلی کاربران سیستم
        /// </summary>
        public const string UserInformation = "UserInformation";

        /// <summary>
        /// جدول پروفایل کاربران
        /// </summary>
        public const string UserProfile = "UserProfile";

        /// <summary>
        /// جدول نقش کاربران
        /// </summary>
        public const string UserRole = "UserRole";

        /// <summary>
        /// جدول وضعیت کاربران
        /// </summary>
        public const string UserStatus = "UserStatus";

        /// <summary>
        /// جدول تائید حساب های کاربری
        /// </summary>
        public const string UserStatusType = "UserStatusType";

        /// <summary>
        /// جدول پیام ها
        /// </summary>
        public const string Message = "Message";

        /// <summary>
        /// جدول فایل های پیوست پیام ها
        /// </summary>
        public const string MessageAttachmentFile = "MessageAttachmentFile";

        /// <summary>
        /// جدول ارتباط بین پیام و برچسب
        /// </summary>
        public const string MessageMessageTag = "MessageMessageTag";

        /// <summary>
        /// جدول تنظیمات ارسال پیام داخلی
        /// </summary>
        public const string MessageSetting = "MessageSetting";

        /// <summary>
        /// جدول برچسب پیام ها
        /// </summary>
        public const string MessageTag = "MessageTag";

        /// <summary>
        /// جدول صندوق پیام ها
        /// </summary>
        public const string UserRecipientMessageBox = "UserRecipientMessageBox";

        /// <summary>
        /// جدول صندوق پیام ها
        /// </summary>
        public const string UserSenderMessageBox = "UserSenderMessageBox";

        /// <summary>
        /// جدول اعلان ها
        /// </summary>
        public const string Notification = "Notification";

        /// <summary>
        /// جدول مربوط به موجودیت های اعلاء
        /// </summary>
        public const string NotificationEntity = "NotificationEntity";

        /// <summary>
        /// جدول دریافت کنندگان اعلان
        /// </summary>
        public const string NotificationReciever = "NotificationReciever";

        /// <summary>
        /// جدول قطعه های کد
        /// </summary>
        public const string Patch = "Patch";
        /// <summary>
        /// جدول تراکم دینامیک
        /// </summary>
        public const string CumulativeDynamicPay = "CumulativeDynamicPay";

        /// <summary>
        /// جدول پرداخت های دوره های آموزشی
        /// </summary>
        public const string Payment = "Payment";

        /// <summary>
        ///  جدول پرداخت درخواست ثبتنام
        /// </summary>
        public const string TakeCourcePayment = "TakeCourcePayment";


        /// <summary>
        ///  جدول آزمایشگاه تصمیم
        /// </summary>
        public const string Practice = "Practice";

        /// <summary>
        /// جدول وضعیت های فعالیت های مربوط به آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeActivityStatus = "PracticeActivityStatus";

        /// <summary>
        /// جدول پاسخ های آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeAnswer = "PracticeAnswer";

        /// <summary>
        /// جدول فایل های پیوست پاسخ های آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeAnswerAttachmentFile = "PracticeAnswerAttachmentFile";

        /// <summary>
        /// جدول بازخورد مدرس به پاسخ های آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeAnswerFeedBack = "PracticeAnswerFeedBack";

        /// <summary>
        /// جدول فایل های پیوست بازخورد مدرس به پاسخ های آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeAnswerFeedbackAttachmentFile = "PracticeAnswerFeedbackAttachmentFile";

        /// <summary>
        /// جدول امتیازات نهایی مربوط به پاسخ های آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeAnswerScore = "PracticeAnswerScore";

        /// <summary>
        /// جدول لاگ امتیازات نهایی مربوط به پاسخ های آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeAnswerScoreLog = "PracticeAnswerScoreLog";

        /// <summary>
        /// جدول فایل های پیوست آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeAttachmentFile = "PracticeAttachmentFile";

        /// <summary>
        /// جدول شرایط تکمیل آزمایشگاه تصمیم
        /// </summary>
        public const string PracticeCompletionCondition = "PracticeCompletionCondition";

        /// <summary>
        /// جدول امتیازهای جزئی مربوط به آزمایشگاه تصمیم
        /// </summary>
        public const string PracticePoint = "PracticePoint";

        /// <summary>
        /// جدول کلیدهای منبع
        /// </summary>
        public const string ResourceKey = "ResourceKey";

        /// <summary>
        /// جدول مقادیر اصلی منابع
        /// </summary>
        public const string ResourceValue = "ResourceValue";

        /// <summary>
        /// جدول مربوط به بسته های آموزشی الکترونیکی سکرم
        /// </summary>
        public const string Scorm = "Scorm";

        /// <summary>
        /// جدول وضعیت های فعالیت های مربوط به سکرم
        /// </summary>
        public const string ScormActivityStatus = "ScormActivityStatus";

        /// <summary>
        /// جدول امتیازات جزئی مربوط به سکرم
        /// </summary>
        public const string ScormPoint = "ScormPoint";

        /// <summary>
        /// جدول امتیازات نهائی مربوط به سکرم
        /// </summary>
        public const string ScormScore = "ScormScore";

        /// <summary>
        /// جدول محدودیت های عاملی
        /// </summary>
        public const string SessionAgentRestriction = "SessionAgentRestriction";

        /// <summary>
        /// جدول محدودیت به ای پی
        /// </summary>
        public const string SessionIpRestriction = "SessionIpRestriction";

        /// <summary>
        /// جدول محدودیت های زمانی
        /// </summary>
        public const string SessionTimeRestriction = "SessionTimeRestriction";

        /// <summary>
        /// جدول تعاریف
        /// </summary>
        public const string Definition = "Definition";

        /// <summary>
        /// جدول کلیدهای تنظیمات
        /// </summary>
        public const string Setting = "Setting";

        /// <summary>
        /// جدول دسته بندی تنظیمات
        /// </summary>
        public const string SettingCategory = "SettingCategory";

        /// <summary>
        /// جدول گروه تنظیمات
        /// </summary>
        public const string SettingGroup = "SettingGroup";

        /// <summary>
        /// جدول مربوط به کلاس های مجازی اسکای روم
        /// </summary>
        public const string Skyroom = "Skyroom";

        /// <summary>
        /// جدول واحد های سازمانی دعوت شده در کلاس های مجازی
        /// </summary>
        public const string DepartmentSkyroom = "DepartmentSkyroom";

        /// <summary>
        /// جدول مربوط به شرکت کنندگان کلاس های مجازی اسکای روم
        /// </summary>
        public const string SkyroomParticipant = "SkyroomParticipant";


        /// <summary>
        /// جدول مقادیر نظرسنجی ماتریسی
        /// </summary>
        public const string MatrixSurveyChoice = "MatrixSurveyChoice";

        /// <summary>
        /// جدول مربوط به نظرسنجی ها
        /// </summary>
        public const string Survey = "Survey";


        /// <summary>
        /// جدول تفاسیر مربوط به شرکت کنندگان در نظر سنجی ها
        /// </summary>
        public const string SurveyComment = "SurveyComment";

        /// <summary>
        /// جدول وضعیت های فعالیت
        /// </summary>
        public const string SurveyActivityStatus = "SurveyActivityStatus";

        /// <summary>
        /// جدول پاسخ های نظرسنجی
        /// </summary>
        public const string SurveyAnswer = "SurveyAnswer";

        /// <summary>
        /// جدول امتیازات نهایی مربوط به شرکت کنندگان در نظرسنجی ها
        /// </summary>
        public const string SurveyPoint = "SurveyPoint";

        /// <summary>
        /// جدول پرسش های نظرسنجی
        /// </summary>
        public const string SurveyQuestion = "SurveyQuestion";

        /// <summary>
        /// جدول امتیازات نهایی مربوط به شرکت کنندگان در نظرسنجی ها
        /// </summary>
        public const string SurveyScore = "SurveyScore";

        /// <summary>
        /// جدول لاگ امتیازات نهایی مربوط به شرکت کنندگان در نظرسنجی ها
        /// </summary>
        public const string SurveyScoreLog = "SurveyScoreLog"; 
        
        /// <summary>
        /// جدول کلاس های مجازی بیگ بلو باتن
        /// </summary>
        public const string Meeting = "Meeting";

        /// <summary>
        /// جدول گروه های کلاس های مجازی بیگ بلو باتن
        /// </summary>
        public const string MeetingGroup = "MeetingGroup";

        /// <summary>
        /// جدول شرکت کنندگان کلاس های مجازی بیگ بلو باتن
        /// </summary>
        public const string MeetingParticipant = "MeetingParticipant";


        /// <summary>
        /// جدول پیشرفت دوره
        /// </summary>
        public const string PresentedLessonProgress = "PresentedLessonProgress";

        /// <summary>
        /// جدول نیازمندی های دوره
        /// </summary>
        public const string TakeCoursePrerequisite = "TakeCoursePrerequisite";

        /// <summary>
        /// جدول امتیازهای جزئی مربوط به فعالیت های نهایی دوره های ارائه شده
        /// </summary>
        public const string PresentedLessonPoint = "PresentedLessonPoint";

        /// <summary>
        /// جدول h5p
        /// </summary>
        public const string H5P = "H5P";

        /// <summary>
        /// جدول امتیازات نهائی h5p
        /// </summary>
        public const string H5PScore = "H5PScore";

        /// <summary>
        /// جدول h5p فعالیت‌ها بر حسب وضعیت
        /// </summary>
        public const string H5PActivityStatus = "H5PActivityStatus";

   

        /// <summary>
        /// جدول پروژه
        /// </summary>
        public const string Project = "Project";
        /// <summary>
        /// جدول وضعیت فعالیت‌های پروژه
        /// </summary>
        public const string ProjectActivityStatus = "ProjectActivityStatus";
        /// <summary>
        /// جدول پاسخ‌های پروژه
        /// </summary>
        public const string ProjectAnswer = "ProjectAnswer";
        /// <summary>
        /// جدول فایل های پیوستی پروژه
        /// </summary>
        public const string ProjectAttachmentFile = "ProjectAttachmentFile";
        /// <summary>
        /// جدول شرایط تکمیل پروژه
        /// </summary>
        public const string ProjectCompletionCondition = "ProjectCompletionCondition";
        /// <summary>
        /// جدول فایل های پیوستی پاسخ پروژه
        /// </summary>
        public const string ProjectAnswerAttachmentFile = "ProjectAnswerAttachmentFile";
        /// <summary>
        /// جدول بازخورد پاسخ پروژه
        /// </summary>
        public const string ProjectAnswerFeedback = "ProjectAnswerFeedback";
        /// <summary>
        /// جدول فایل های پیوستی بازخورد پاسخ پروژه
        /// </summary>
        public const string ProjectAnswerFeedbackAttachmentFile = "ProjectAnswerFeedbackAttachmentFile";
        /// <summary>
        /// جدول امتیازهای پروژه
        /// </summary>
        public const string ProjectScore = "ProjectScore";
        /// <summary>
        /// جدول امتیازهای لاگ پروژه
        /// </summary>
        public const string ProjectScoreLog = "ProjectScoreLog";
        /// <summary>
        /// جدول جزئیات شیوه آموزشی پروژه
        /// </summary>
        public const string SectionDetailProject = "SectionDetailProject";

        /// <summary>
        /// جدول دریافت کد احراز هویت جهت ورود به سامانه آموزشی
        /// </summary>
        public const string OtpCodeLog = "OtpCodeLog";


        
        /// <summary>
        /// جدول سوالات متداول دوره
        /// </summary>
        public const string Faq = "Faq";

        
        /// <summary>
        /// جدول پرسش شرکت کنندگان در دوره
        /// </summary>
        public const string UserQuestion = "UserQuestion";

        /// <summary>
        /// جدول پاسخ پرسش شرکت کنندگان در دوره
        /// </summary>
        public const string QuestionAnswer = "QuestionAnswer";
        
        /// <summary>
        /// جدول اعتراض آزمون
        /// </summary>
        public const string ExamObjection = "ExamObjection";
        
        /// <summary>
        /// جدول بازخورد اعتراض آزمون
        /// </summary>
        public const string ExamObjectionFeedBack = "ExamObjectionFeedBack";

        /// <summary>
        /// Component, Point and the lookup names below have no summary comment. Each value still
        /// has to match its table name.
        /// </summary>
        public const string Component = "Component";

        public const string Point = "Point";

        public const string EmployeeType = "EmployeeType";
        public const string EducationalField = "EducationalField";

        /// <summary>
        /// Reason and education lookup tables. Their strings match the constant names one for one.
        /// </summary>
        public const string CourseRequestReason = "CourseRequestReason";
        public const string UnnecessaryCourseReason = "UnnecessaryCourseReason";
        public const string EducationMethod = "EducationMethod";
        public const string EducationType = "EducationType";
        public const string EducationalCertificate = "EducationalCertificate";
        public const string CourseEssence = "CourseEssence";
        public const string CourseType = "CourseType";

        /// <summary>
        /// جدول نظرسنجی سیترا
        /// </summary>
        public const string Citra = "Citra";
        /// <summary>
        /// جدول شرایط تکمیل سیترا
        /// </summary>
        public const string CitraCompletionCondition = "CitraCompletionCondition";
        /// <summary>
        /// جدول مرتبط با شرکت کنندگان سیترا
        /// </summary>
        public const string CitraParticipant = "CitraParticipant";
        /// <summary>
        /// جدول مرتبط با سازمان های سیترا
        /// </summary>
        public const string DepartmentCitra = "DepartmentCitra";
        /// <summary>
        /// جدول فعالیت سیترا
        /// </summary>
        public const string SectionDetailCitraActivityStatus = "SectionDetailCitraActivityStatus";
        /// <summary>
        /// جدول امتیاز سیترا
        /// </summary>
        public const string SectionDetailCitraScore = "SectionDetailCitraScore";
        /// <summary>
        /// جدول نوبت سیترا
        /// </summary>
        public const string SectionDetailCitraSession = "SectionDetailCitraSession";
    }
}
