/*
 * Declares Operation, an int-valued enum of numbered operation codes. Each member carries an
 * OperationDescription attribute whose first argument is a value of Modules and whose second is a
 * label string. The early entries also pass a third, slash-separated path string. Every value is
 * written out explicitly, and the values rise strictly in declaration order from FullAccess = 0 to
 * DeleteSkyroomSession = 536, with some integers left unassigned. No member has any behaviour: the
 * only data beyond the numbers sits in the attributes, which code can read only by reflecting over
 * the enum's fields. The attribute type and the Modules values come from the two imported
 * namespaces.
 */
using CA.OperationDescription;
using Caldabex.LMS.Common.Resource;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// No base type is given, so the underlying type is int. Casting any int to Operation compiles
    /// and succeeds, whether or not a member has that number. default(Operation) is 0, which is
    /// FullAccess, so an unassigned Operation field, a zeroed array slot or a missing value that
    /// defaults reads as FullAccess. Enum.GetValues returns members sorted by value. Here that
    /// order is also the declaration order, because each value is larger than the one above it and
    /// no two members share a value. That also means Enum.GetName gives a single name for every
    /// assigned number.
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// Holds value 0, the enum's default. Enum.IsDefined(typeof(Operation), 0) is true, and
        /// ((Operation)0).ToString() returns "FullAccess". Its label argument is the Latin text
        /// equal to the member name, unlike every later entry. It is also one of the few early
        /// entries built with only module and label and no path argument.
        /// </summary>
        [OperationDescription(Modules.LMS, "FullAccess")]
        FullAccess = 0,
        /// <summary>
        /// From here through DeleteTerm (4) the attribute uses the three-argument form. The third
        /// string is a slash-separated path. The Manage entry's path is the parent of its siblings'
        /// paths, and each child path ends in the same text as that child's label. For example,
        /// CreateTerm's path is ManageTerm's path plus one segment equal to CreateTerm's label.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت دوره", "دوره/لیست")]
        ManageTerm = 1,
        [OperationDescription(Modules.LMS, "افزودن دوره جدید", "دوره/لیست/افزودن دوره جدید")]
        CreateTerm = 2,
        [OperationDescription(Modules.LMS, "ویرایش دوره", "دوره/لیست/ویرایش دوره")]
        UpdateTerm = 3,
        [OperationDescription(Modules.LMS, "حذف دوره", "دوره/لیست/حذف دوره")]
        DeleteTerm = 4,
        /// <summary>
        /// The lesson run, 5 to 8, repeats the Manage, Create, Update, Delete order and the same
        /// parent and child path shape as the term run above. Both runs share the LMS module tag,
        /// so only the path's first segment or the numeric value tells them apart.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت درس ها", "درس/لیست")]
        ManageLesson = 5,
        [OperationDescription(Modules.LMS, "افزودن درس جدید", "درس/لیست/افزودن درس جدید")]
        CreateLesson = 6,
        [OperationDescription(Modules.LMS, "ویرایش درس", "درس/لیست/ویرایش درس")]
        UpdateLesson = 7,
        [OperationDescription(Modules.LMS, "حذف درس", "درس/لیست/حذف درس")]
        DeleteLesson = 8,
        /// <summary>
        /// The presented-lesson run, 9 to 12, follows the same four-verb order. Its paths start
        /// with a longer segment than the term and lesson runs, but each still ends in the entry's
        /// own label, one level below the Manage entry's path.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت درس های ارائه شده", "درس های ارائه شده/لیست")]
        ManagePresentedLesson = 9,
        [OperationDescription(Modules.LMS, "افزودن درس ارائه شده", "درس های ارائه شده/لیست/افزودن درس ارائه شده")]
        CreatePresentedLesson = 10,
        /// <summary>
        /// The attribute call wraps onto two lines but is still one three-string argument list.
        /// Attribute arguments must be compile-time constants. Labels and paths therefore cannot be
        /// computed, concatenated from variables or localised at this point; any translation has to
        /// happen wherever the attribute is read.
        /// </summary>
        [OperationDescription(Modules.LMS, "ویرایش درس ارائه شده",
            "درس های ارائه شده/لیست/ویرایش درس ارائه شده")]
        UpdatePresentedLesson = 11,
        [OperationDescription(Modules.LMS, "حذف درس ارائه شده", "درس های ارائه شده/لیست/حذف درس ارائه شده")]
        DeletePresentedLesson = 12,
        /// <summary>
        /// The role run, 13 to 17, has one more child than the earlier runs. In AddRoleOperations
        /// (17), the last path segment is not the same text as the label. Code that rebuilds a
        /// label from a path, or a path from a label, cannot assume they match for every
        /// three-argument entry.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت نقش ها", "نقش/لیست")]
        ManageRole = 13,
        [OperationDescription(Modules.LMS, "افزودن نقش", "نقش/لیست/افزودن نقش")]
        CreateRole = 14,
        [OperationDescription(Modules.LMS, "ویرایش نقش", "نقش/لیست/ویرایش نقش")]
        UpdateRole = 15,
        [OperationDescription(Modules.LMS, "حذف نقش", "نقش/لیست/حذف نقش")]
        DeleteRole = 16,
        [OperationDescription(Modules.LMS, "اضافه کردن عملیات ها به نقش", "نقش/لیست/افزودن عملیات")]
        AddRoleOperations = 17,
        /// <summary>
        /// Entries 18 through 22 switch to the two-argument form, with no path, even though the
        /// role entries just above have one. Anything that reads a path from these attributes has
        /// to cope with members whose attribute was built without one.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت نقش های کاربران")]
        ManageUserRole = 18,
        [OperationDescription(Modules.LMS, "مشاهده اطلاعات کاربر")]
        DisplayUserInformation = 19,
        [OperationDescription(Modules.LMS, "اختصاص نقش به کاربر")]
        AssignUserRole = 20,
        [OperationDescription(Modules.LMS, "ویرایش نقش اختصاص داده شده به کاربر")]
        UpdateUserRole = 21,
        [OperationDescription(Modules.LMS, "حذف نقش اختصاص داده شده به کاربر")]
        DeleteUserRole = 22,
        /// <summary>
        /// ManageDefinition and ClearCache (23, 24) return to the three-argument form. ClearCache's
        /// path repeats its first segment before the list segment, so it is not one level below
        /// ManageDefinition's path the way the children in the earlier runs are.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت تنظیمات", "تنظیمات/لیست")]
        ManageDefinition = 23,
        [OperationDescription(Modules.LMS, "پاک کردن حافظه موقت", "تنظیمات/تنظیمات/لیست")]
        ClearCache = 24,
        /// <summary>
        /// ManageSection = 25 stands alone here. The matching CreateSection, UpdateSection and
        /// DeleteSection entries come much later, at 90 to 92. The operations for one entity are
        /// not always contiguous numbers.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت بخش ها", "بخش/لیست")]
        ManageSection = 25,
        /// <summary>
        /// Entries 26 through 34 all pass the identical third argument. The path alone cannot tell
        /// DisplayUserReport from SendOnlineMessage or any member in between; only the enum value,
        /// the name or the label separates them.
        /// </summary>
        [OperationDescription(Modules.LMS, "نمایش گزارشات", "اعضا/کاربران/لیست")]
        DisplayUserReport = 26,
        [OperationDescription(Modules.LMS, "نمایش پنل ارسال پیام به دانشجویان", "اعضا/کاربران/لیست")]
        DisplayMessagePannel = 27,
        [OperationDescription(Modules.LMS, "ارسال اس ام اس به یک کاربر", "اعضا/کاربران/لیست")]
        SendSms = 28,
        [OperationDescription(Modules.LMS, "ارسال اس ام اس به همه کاربران", "اعضا/کاربران/لیست")]
        SendSmsToAll = 29,
        [OperationDescription(Modules.LMS, "ارسال پیام به یک کاربر", "اعضا/کاربران/لیست")]
        SendMessage = 30,
        [OperationDescription(Modules.LMS, "ارسال پیام به همه کاربران", "اعضا/کاربران/لیست")]
        SendMessageToAll = 31,
        [OperationDescription(Modules.LMS, "ارسال ایمیل به یک کاربر", "اعضا/کاربران/لیست")]
        SendEmail = 32,
        [OperationDescription(Modules.LMS, "ارسال ایمیل به همه کاربران", "اعضا/کاربران/لیست")]
        SendEmailToAll = 33,
        [OperationDescription(Modules.LMS, "ارسال پیام آنلاین", "اعضا/کاربران/لیست")]
        SendOnlineMessage = 34,
        /// <summary>
        /// From ManageUser (35) to the end, every attribute takes only module and label. Where
        /// later labels contain slash-separated text, for example the side-bar entries from 138 or
        /// PresenceReport at 124, that text is inside the label argument, not a separate path.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت کاربران")]
        ManageUser = 35,
        [OperationDescription(Modules.LMS, "ایجاد کاربر")]
        CreateUser = 36,
        [OperationDescription(Modules.LMS, "ویرایش کاربر")]
        UpdateUser = 37,
        [OperationDescription(Modules.LMS, "حذف کاربر")]
        DeleteUser = 38,
        /// <summary>
        /// The module tag changes here without any break in numbering: 39 to 43 are Forum, 44 to 47
        /// Exam, 48 to 51 Branch, and 52 returns to LMS. Each module's members are scattered across
        /// the whole value range. To collect them you must read each member's attribute; a numeric
        /// span will not work.
        /// </summary>
        [OperationDescription(Modules.Forum, "نمایش جزییات تالار گفتگو")]
        DisplayTopicDetail = 39,
        [OperationDescription(Modules.Forum, "حذف تالار گفتگو")]
        DeleteTopic = 40,
        [OperationDescription(Modules.Forum, "ویرایش تالار گفتگو")]
        UpdateTopic = 41,
        [OperationDescription(Modules.Forum, "نمایش آمار تالار گفتگو")]
        DisplayTopicGeneralStatistics = 42,
        [OperationDescription(Modules.Forum, "ایجاد تالار گفتگو")]
        CreateTopic = 43,
        /// <summary>
        /// This is the first Exam group. Exam entries resume at 72 and continue in many later
        /// places, for example 108, 136, 137, 172 and 395, so a list of Exam operations is built
        /// from many separate ranges.
        /// </summary>
        [OperationDescription(Modules.Exam, "مدیریت آزمون")]
        ManageExam = 44,
        [OperationDescription(Modules.Exam, "ایجاد آزمون")]
        CreateExam = 45,
        [OperationDescription(Modules.Exam, "ویرایش آزمون")]
        UpdateExam = 46,
        [OperationDescription(Modules.Exam, "حذف آزمون")]
        DeleteExam = 47,
        [OperationDescription(Modules.Branch, "مدیریت شعبه")]
        ManageBranch = 48,
        [OperationDescription(Modules.Branch, "ایجاد شعبه")]
        CreateBranch = 49,
        [OperationDescription(Modules.Branch, "ویرایش شعبه")]
        UpdateBranch = 50,
        [OperationDescription(Modules.Branch, "حذف شعبه")]
        DeleteBranch = 51,
        /// <summary>
        /// The lesson-type run, 52 to 54, has Manage, Create and Update. The matching delete is
        /// DeleteLessonType at 93, so a maintainer adding a verb for an entity cannot rely on
        /// finding its siblings next to it.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت نوع درس")]
        ManageLessonType = 52,
        [OperationDescription(Modules.LMS, "ایجاد نوع درس")]
        CreateLessonType = 53,
        [OperationDescription(Modules.LMS, "ویرایش نوع درس")]
        UpdateLessonType = 54,
        [OperationDescription(Modules.LMS, "مشاهده درس")]
        DisplayLesson = 55,
        /// <summary>
        /// The Scorm tag covers five consecutive values, 56 to 60, in the order Manage, Create,
        /// Update, Delete, Detail. This is the first run to add a Detail entry after the four usual
        /// verbs.
        /// </summary>
        [OperationDescription(Modules.Scorm, "مدیریت اسکورم")]
        ManageScorm = 56,
        [OperationDescription(Modules.Scorm, "ایجاد اسکورم")]
        CreateScorm = 57,
        [OperationDescription(Modules.Scorm, "ویرایش اسکورم")]
        UpdateScorm = 58,
        [OperationDescription(Modules.Scorm, "حذف اسکورم")]
        DeleteScorm = 59,
        [OperationDescription(Modules.Scorm, "جزییات اسکورم")]
        DetailScorm = 60,
        /// <summary>
        /// The VirtualClass tag covers two back-to-back runs of five here. Meeting groups are 61 to
        /// 65 and meetings are 66 to 70, and both use the Manage, Create, Update, Delete, Detail
        /// order set by the Scorm run just above.
        /// </summary>
        [OperationDescription(Modules.VirtualClass, "مدیریت گروه کلاس")]
        ManageMeetingGroup = 61,
        [OperationDescription(Modules.VirtualClass, "ایجاد گروه کلاس")]
        CreateMeetingGroup = 62,
        [OperationDescription(Modules.VirtualClass, "ویرایش گروه کلاس")]
        UpdateMeetingGroup = 63,
        [OperationDescription(Modules.VirtualClass, "حذف گروه کلاس")]
        DeleteMeetingGroup = 64,
        [OperationDescription(Modules.VirtualClass, "جزییات گروه کلاس")]
        DetailMeetingGroup = 65,
        [OperationDescription(Modules.VirtualClass, "مدیریت کلاس")]
        ManageMeeting = 66,
        [OperationDescription(Modules.VirtualClass, "ایجاد کلاس")]
        CreateMeeting = 67,
        [OperationDescription(Modules.VirtualClass, "ویرایش کلاس")]
        UpdateMeeting = 68,
        [OperationDescription(Modules.VirtualClass, "حذف کلاس")]
        DeleteMeeting = 69,
        [OperationDescription(Modules.VirtualClass, "جزییات کلاس")]
        DetailMeeting = 70,
        /// <summary>
        /// No member has value 71: DetailMeeting = 70 is followed directly by CreateQuestion = 72.
        /// (Operation)71 is still a legal cast, but its ToString() returns "71", and
        /// Enum.IsDefined(typeof(Operation), 71) returns false.
        /// </summary>
        [OperationDescription(Modules.Exam, "ایجاد سوال")]
        CreateQuestion = 72,
        [OperationDescription(Modules.Exam, "ویرایش سوال")]
        UpdateQuestion = 73,
        [OperationDescription(Modules.Exam, "حذف سوال")]
        DeleteQuestion = 74,
        [OperationDescription(Modules.Exam, "جزییات سوال")]
        DetailQuestion = 75,
        [OperationDescription(Modules.Exam, "نمایش سوالات دوره")]
        DisplayQuestionsLesson = 76,
        [OperationDescription(Modules.Exam, "مشاهده سوالات آزمون")]
        DisplayQuestionsExam = 77,
        [OperationDescription(Modules.Exam, "مشاهده سوالاتی که در آزمون وجود ندارد")]
        DisplayQuestionsNotInExam = 78,
        /// <summary>
        /// Value 79 is also unassigned: DisplayQuestionsNotInExam = 78 is followed by
        /// ManageQuestionStructure = 80. The question-structure run, 80 to 84, then uses the
        /// Manage, Create, Update, Delete, Detail order.
        /// </summary>
        [OperationDescription(Modules.Exam, "مدیریت گروه سوال")]
        ManageQuestionStructure = 80,
        [OperationDescription(Modules.Exam, "ایجاد گروه سوال")]
        CreateQuestionStructure = 81,
        [OperationDescription(Modules.Exam, "ویرایش گروه سوال")]
        UpdateQuestionStructure = 82,
        [OperationDescription(Modules.Exam, "حذف گروه سوال")]
        DeleteQuestionStructure = 83,
        [OperationDescription(Modules.Exam, "جزییات گروه سوال")]
        DetailQuestionStructure = 84,
        /// <summary>
        /// DisplayExamParticipantsStatus (85) closes the Exam entries of this stretch. The next
        /// values change module twice within four numbers: Video at 86 to 88, then LMS at 89.
        /// </summary>
        [OperationDescription(Modules.Exam, "وضعیت شرکت در آزمون")]
        DisplayExamParticipantsStatus = 85,
        /// <summary>
        /// The Video tag covers rename, update and create at 86 to 88. The delete for the same
        /// attachment kind is DeleteAttachmentVideo at 516, inside the Citra range near the end of
        /// the enum.
        /// </summary>
        [OperationDescription(Modules.Video, "تغییر نام ویدئو")]
        RenameAttachmentVideo = 86,
        [OperationDescription(Modules.Video, "ویرایش ویدئو")]
        UpdateAttachmentVideo = 87,
        [OperationDescription(Modules.Video, "افزودن ویدئو")]
        CreateAttachmentVideo = 88,
        [OperationDescription(Modules.LMS, "مشاهده لیست گواهی نامه ها")]
        DisplayCertificateList = 89,
        /// <summary>
        /// CreateSection, UpdateSection and DeleteSection (90 to 92) complete ManageSection = 25,
        /// leaving a gap of 65 numbers between the manage entry and its children.
        /// </summary>
        [OperationDescription(Modules.LMS, "ایجاد بخش")]
        CreateSection = 90,
        [OperationDescription(Modules.LMS, "ویرایش بخش")]
        UpdateSection = 91,
        [OperationDescription(Modules.LMS, "حذف بخش")]
        DeleteSection = 92,
        [OperationDescription(Modules.LMS, "حذف نوع درس")]
        DeleteLessonType = 93,
        /// <summary>
        /// The section-detail entries, 94 to 96, are tagged LMS. The meeting variants right after
        /// them, 97 to 99, are tagged VirtualClass. The module of an entry is whatever its
        /// attribute says, even when its name matches a neighbour from another module.
        /// </summary>
        [OperationDescription(Modules.LMS, "ایجاد جزییات بخش")]
        CreateSectionDetail = 94,
        [OperationDescription(Modules.LMS, "ویرایش جزییات بخش")]
        UpdateSectionDetail = 95,
        [OperationDescription(Modules.LMS, "حذف جلسه جزییات درس کلاس مجازی")]
        DeleteSectionDetail = 96,
        [OperationDescription(Modules.VirtualClass, "ایجاد جلسه کلاس")]
        CreateSectionDetailMeeting = 97,
        [OperationDescription(Modules.VirtualClass, "ویرایش جلسه کلاس")]
        UpdateSectionDetailMeeting = 98,
        [OperationDescription(Modules.VirtualClass, "حذف جلسه جزییات درس کلاس مجازی")]
        DeleteSectionDetailMeeting = 99,
        [OperationDescription(Modules.LMS, "نمایش آمار بخش")]
        DisplaySectionStatistic = 100,
        [OperationDescription(Modules.LMS, "مشاهده از دید دانشجو")]
        DisplayFromStudentPointOfView = 101,
        /// <summary>
        /// GoToForumTopicList and ManageTopic (102, 103) are Forum entries. ManageTopic comes after
        /// the topic create, update and delete entries at 40 to 43, not before them, so verb order
        /// within a module does not follow numeric order.
        /// </summary>
        [OperationDescription(Modules.Forum, "مشاهده لیست تالار گفتگو")]
        GoToForumTopicList = 102,
        [OperationDescription(Modules.Forum, "مدیریت تالار گفتگو")]
        ManageTopic = 103,
        [OperationDescription(Modules.VirtualClass, "مدیریت کلاس مجازی")]
        ManageVirtualClass = 104,
        [OperationDescription(Modules.VirtualClass, "ایجاد کلاس مجازی")]
        CreateVirtualClass = 105,
        [OperationDescription(Modules.VirtualClass, "ویرایش کلاس مجازی")]
        UpdateVirtualClass = 106,
        [OperationDescription(Modules.VirtualClass, "حذف کلاس مجازی")]
        DeleteVirtualClass = 107,
        [OperationDescription(Modules.Exam, "بانک سوالات")]
        QuestionBank = 108,
        /// <summary>
        /// SendSMSToUsers, SendEmailToUsers and SendMessageToUsers (109 to 111) are separate values
        /// from SendSms, SendEmail and SendMessage at 28 to 33. Code that checks one set does not
        /// cover the other.
        /// </summary>
        [OperationDescription(Modules.LMS, "ارسال SMS به کاربران درس")]
        SendSMSToUsers = 109,
        [OperationDescription(Modules.LMS, "ارسال ایمیل به کاربران درس")]
        SendEmailToUsers = 110,
        [OperationDescription(Modules.LMS, "ارسال پیام به کاربران درس")]
        SendMessageToUsers = 111,
        [OperationDescription(Modules.LMS, "همه درس های گذشته")]
        AllPastLessons = 112,
        [OperationDescription(Modules.VirtualClass, "مشاهده تمامی کلاس های مجازی گذشته")]
        DisplayPastMeeting = 113,
        [OperationDescription(Modules.Branch, "جزییات شعبه")]
        DetailBranch = 114,
        [OperationDescription(Modules.LMS, "جزییات درس")]
        DetailLesson = 115,
        [OperationDescription(Modules.LMS, "جزییات دوره")]
        DetailCourse = 116,
        [OperationDescription(Modules.LMS, "نمایش فایل")]
        DisplayPresentedLessonAttachmentFile = 117,
        [OperationDescription(Modules.LMS, "اخذ دوره")]
        TakeCourse = 118,
        /// <summary>
        /// The Announcement tag covers 119 to 123 in the order Delete, Create, Update, Display,
        /// Manage, unlike the Manage-first runs earlier. Code must not infer an entry's verb from
        /// its offset within a module group.
        /// </summary>
        [OperationDescription(Modules.Announcement, "حذف اعلان")]
        DeleteAnnouncement = 119,
        [OperationDescription(Modules.Announcement, "ایجاد اعلان")]
        CreateAnnouncement = 120,
        [OperationDescription(Modules.Announcement, "ویرایش اعلان")]
        UpdateAnnouncement = 121,
        [OperationDescription(Modules.Announcement, "مشاهده اعلان")]
        DisplayAnnouncement = 122,
        [OperationDescription(Modules.Announcement, "مدیریت اعلان")]
        ManageAnnouncement = 123,
        /// <summary>
        /// The label argument itself holds a slash-separated path, here and at 256, because these
        /// entries use the two-argument form. Any code that splits labels on '/' will split these
        /// two as well as the side-bar labels further down.
        /// </summary>
        [OperationDescription(Modules.VirtualClass, "درس/ارایه/مسیر یادگیری/تنظیمات کلاس مجازی/حضور و غیاب")]
        PresenceReport = 124,
        [OperationDescription(Modules.VirtualClass, "درس/ارایه/مسیر یادگیری/تنظیمات کلاس مجازی/کلاس های ضبط شده")]
        RecordedReport = 125,
        /// <summary>
        /// The Practice tag covers 126 to 131, starting with Delete, as the Announcement run just
        /// above does. Answer-handling entries for the same tag continue later at 195 to 201, 422
        /// and 424.
        /// </summary>
        [OperationDescription(Modules.Practice, "حذف تکلیف")]
        DeletePractice = 126,
        [OperationDescription(Modules.Practice, "ایجاد تکلیف")]
        CreatePractice = 127,
        [OperationDescription(Modules.Practice, "ویرایش تکلیف")]
        UpdatePractice = 128,
        [OperationDescription(Modules.Practice, "مشاهده تکلیف")]
        DisplayPractice = 129,
        [OperationDescription(Modules.Practice, "مدیریت تکلیف")]
        ManagePractice = 130,
        [OperationDescription(Modules.Practice, "مدیریت پاسخ تکلیف")]
        DisplayPracticeAnswer = 131,
        [OperationDescription(Modules.Practice, "تغییر رمز عبور دیگران")]
        ResetPassword = 132,
        [OperationDescription(Modules.Practice, "لیست کاربران/ مشاهده نقش ها")]
        DisplayUserRoles = 133,
        [OperationDescription(Modules.LMS, "لیست کاربران/ گزارش")]
        UserReport = 134,
        [OperationDescription(Modules.VirtualClass, "مشاهده کلاس های مجازی جاری")]
        DisplayCurrentMeeting = 135,
        [OperationDescription(Modules.Exam, "مشاهده تمامی آزمون های جاری")]
        DisplayCurrentExam = 136,
        [OperationDescription(Modules.Exam, "مشاهده تمامی آزمون های گذشته")]
        DisplayPastExam = 137,
        /// <summary>
        /// The run 138 to 164 holds side-bar entries whose names end in SideBarMenu and whose
        /// labels all begin with the same leading segment followed by '/'. Within the run, the
        /// module tag changes with the area named: LMS, Exam, VirtualClass, Forum, Practice,
        /// Project, Branch, Message and Announcement all appear.
        /// </summary>
        [OperationDescription(Modules.LMS, "مشاهده منو/درسهای جاری")]
        DisplayCurrentLessonsSideBarMenu = 138,
        [OperationDescription(Modules.LMS, "مشاهده منو/درسهای گذشته")]
        DisplayPastLessonsSideBarMenu = 139,
        [OperationDescription(Modules.LMS, "مشاهده منو/ مدیریت درسها")]
        DisplayManageLessonsSideBarMenu = 140,
        [OperationDescription(Modules.Exam, "مشاهده منو/ آزمون های جاری")]
        DisplayCurrentExamsSideBarMenu = 141,
        [OperationDescription(Modules.Exam, "مشاهده منو/ آزمون های گذشته")]
        DisplayPastExamsSideBarMenu = 142,
        [OperationDescription(Modules.VirtualClass, "مشاهده منو/  کلاس های مجازی جاری")]
        DisplayCurrentVirtualClassesSideBarMenu = 143,
        [OperationDescription(Modules.VirtualClass, "مشاهده منو/ کلاس های مجازی گذشته")]
        DisplayPastVirtualClassesSideBarMenu = 144,
        [OperationDescription(Modules.LMS, "مشاهده منو/تنظیمات دروس سما")]
        DisplayVeldaniaSettingSideBarMenu = 145,
        [OperationDescription(Modules.Forum, "مشاهده منو/ تالارهای گفت و گوی جاری")]
        DisplayCurrentForumsSideBarMenu = 146,
        [OperationDescription(Modules.Forum, "مشاهده منو/ تالارهای گفتگو گذشته")]
        DisplayPastForumsSideBarMenu = 147,
        [OperationDescription(Modules.Practice, "مشاهده منو/ تکلیف های جاری")]
        DisplayCurrentPracticesSideBarMenu = 148,
        [OperationDescription(Modules.Practice, "مشاهده منو/ تکلیف های گذشته")]
        DisplayPastPracticesSideBarMenu = 149,
        [OperationDescription(Modules.Project, "مشاهده منو/ پروژه های جاری")]
        DisplayCurrentProjectsSideBarMenu = 150,
        [OperationDescription(Modules.Project, "مشاهده منو/ پروژه های گذشته")]
        DisplayPastProjectsSideBarMenu = 151,
        [OperationDescription(Modules.Branch, "مشاهده منو/ افزودن دپارتمان")]
        DisplayAddDepartmentSideBarMenu = 152,
        [OperationDescription(Modules.Branch, "مشاهده منو/مدیریت دپارتمان ها")]
        DisplayManageDepartmentSideBarMenu = 153,
        [OperationDescription(Modules.LMS, "مشاهده منو/مدیریت نقش ها")]
        DisplayManageRolesSideBarMenu = 154,
        [OperationDescription(Modules.LMS, "مشاهده منو/نقش های سیستمی")]
        DisplayManageSystemRolesSideBarMenu = 155,
        [OperationDescription(Modules.LMS, "مشاهده منو/افزودن دوره")]
        DisplayAddTermSideBarMenu = 156,
        [OperationDescription(Modules.LMS, "مشاهده منو/مدیریت دوره ها")]
        DisplayManageTermsSideBarMenu = 157,
        [OperationDescription(Modules.LMS, "مشاهده منو/افزودن کاربر")]
        DisplayAddUserSideBarMenu = 158,
        [OperationDescription(Modules.LMS, "مشاهده منو/مدیریت کاربران")]
        DisplayManageUsersSideBarMenu = 159,
        [OperationDescription(Modules.Message, "مشاهده منو/ایجاد پیام")]
        DisplayCreateMessageSideBarMenu = 160,
        [OperationDescription(Modules.Message, "مشاهده منو/ پیام های دریافتی")]
        DisplayRecievedMessageSideBarMenu = 161,
        [OperationDescription(Modules.Message, "مشاهده منو/ پیام های ارسالی")]
        DisplaySentMessageSideBarMenu = 162,
        [OperationDescription(Modules.Announcement, "مشاهده منو/ایجاد اعلان")]
        DisplayCreateAnnouncementSideBarMenu = 163,
        [OperationDescription(Modules.Announcement, "مشاهده منو/مدیریت اعلانات")]
        DisplayManageAnnouncementSideBarMenu = 164,
        /// <summary>
        /// Value 165 is unassigned: DisplayManageAnnouncementSideBarMenu = 164 is followed by
        /// DisplayMyLessonsMenu = 166. The entries from 166 to 171 drop SideBar from their names,
        /// but their labels start with the same leading segment as the side-bar run.
        /// </summary>
        [OperationDescription(Modules.LMS, "مشاهده منو/مشاهده دروس من")]
        DisplayMyLessonsMenu = 166,
        [OperationDescription(Modules.Exam, "مشاهده منو/مشاهده آزمون های من")]
        DisplayMyExamsMenu = 167,
        [OperationDescription(Modules.VirtualClass, "مشاهده منو/مشاهده کلاس های مجازی من")]
        DisplayMyVirtualClassesMenu = 168,
        [OperationDescription(Modules.Practice, "مشاهده منو/مشاهده تکلیف های من")]
        DisplayMyPracticesMenu = 169,
        [OperationDescription(Modules.Project, "مشاهده منو/مشاهده پروژه های من")]
        DisplayMyProjectsMenu = 170,
        [OperationDescription(Modules.Forum, "مشاهده منو/مشاهده تالارهای گفتگوی من")]
        DisplayMyForumsMenu = 171,
        /// <summary>
        /// AssignExamToSection (172) is Exam-tagged, while the section entries it relates to by
        /// name (90 to 99) are LMS or VirtualClass. Permissions for one screen can therefore span
        /// several module tags.
        /// </summary>
        [OperationDescription(Modules.Exam, "افزودن آزمون به مسیر یادگیری")]
        AssignExamToSection = 172,
        [OperationDescription(Modules.Forum, "نمایش ویجت بحث")]
        DisplayTopicWidget = 173,
        [OperationDescription(Modules.Forum, "تخصیص دادن بحث")]
        AssignTopic = 174,
        /// <summary>
        /// The post run is 175 to 179, with Manage first and Display last. DisplayPosts (179) and
        /// DispalyPosts (189), further down, are two distinct members with distinct values.
        /// </summary>
        [OperationDescription(Modules.Forum, "مدیریت پست ها")]
        ManagePosts = 175,
        [OperationDescription(Modules.Forum, "ایجاد پست")]
        CreatePost = 176,
        [OperationDescription(Modules.Forum, "ویرایش پست")]
        UpdatePost = 177,
        [OperationDescription(Modules.Forum, "حذف پست")]
        DeletePost = 178,
        [OperationDescription(Modules.Forum, " نمایش بحث ها")]
        DisplayPosts = 179,
        [OperationDescription(Modules.LMS, "مشاهده درس ارائه شده")]
        DisplayPresentedLesson = 180,
        [OperationDescription(Modules.Forum, "مشاهده تالارهای گفتگوی جاری")]
        DisplayCurrentTopic = 181,
        [OperationDescription(Modules.Practice, "مشاهده تالارهای گفتگوی گذشته")]
        DisplayPastTopic = 182,
        [OperationDescription(Modules.Practice, "مشاهده تمامی تکلیف های جاری")]
        DisplayCurrentPractice = 183,
        [OperationDescription(Modules.Practice, "مشاهده تمامی تکلیف های گذشته")]
        DisplayPastPractice = 184,
        [OperationDescription(Modules.Practice, "مشاهده ویجت تکلیف ها")]
        DisplayPracticeWidget = 185,
        [OperationDescription(Modules.Forum, "مشاهده ویجت تالارهای گفتگو")]
        DisplayForumWidget = 186,
        [OperationDescription(Modules.Exam, "مشاهده ویجت آزمون")]
        DisplayExamWidget = 187,
        [OperationDescription(Modules.Exam, "مشاهده اطلاعات آزمون")]
        ExamInfo = 188,
        /// <summary>
        /// Enum.Parse matches names exactly, and is case-sensitive unless told otherwise.
        /// "DispalyPosts" parses to 189, "DisplayPosts" to 179, and no ignoreCase setting maps one
        /// to the other, since the letters differ, not just their case.
        /// </summary>
        [OperationDescription(Modules.Forum, "مشاهده پست ها")]
        DispalyPosts = 189,
        [OperationDescription(Modules.LMS, "مشاهده ویجت درس های ارائه شده")]
        DisplayPresentedLessonWidget = 190,
        [OperationDescription(Modules.VirtualClass, "مشاهده ویجت کلاس مجازی")]
        DisplayMeetingWidget = 191,
        [OperationDescription(Modules.Announcement, "مشاهده اعلانات")]
        DisplayAnnouncements = 192,
        /// <summary>
        /// GetAllQuestionByLessonId (193) and GetAllQuestionStructuresByEntityTypeEntityId (194)
        /// are ordinary enum members like their neighbours. Their numbers are the only thing code
        /// stores or compares, whatever their names resemble.
        /// </summary>
        [OperationDescription(Modules.Exam, "نمایش لیست سوالات درس")]
        GetAllQuestionByLessonId = 193,
        [OperationDescription(Modules.Exam, "نمایش ساختار سوال")]
        GetAllQuestionStructuresByEntityTypeEntityId = 194,
        [OperationDescription(Modules.Practice, "جزییات تکلیف")]
        PracticeDetail = 195,
        [OperationDescription(Modules.Practice, "تکلیف های درس")]
        PresentedLessonPracticeList = 196,
        /// <summary>
        /// Entries 195 to 201 continue the Practice tag. They are ordered Detail, List, Assign,
        /// then Delete, Create, Update, Manage for answers, the same Delete-first order as the run
        /// at 126.
        /// </summary>
        [OperationDescription(Modules.Practice, "اختصاص تکلیف به درس")]
        AsignPractice = 197,
        [OperationDescription(Modules.Practice, "حذف جواب تکلیف")]
        DeletePracticeAnswer = 198,
        [OperationDescription(Modules.Practice, "ایجاد جواب تکلیف")]
        CreatePracticeAnswer = 199,
        [OperationDescription(Modules.Practice, "ویرایش جواب تکلیف")]
        UpdatePracticeAnswer = 200,
        [OperationDescription(Modules.Practice, "مدیریت جواب تکلیف")]
        ManagePracticeAnswer = 201,
        /// <summary>
        /// Value 202 is unassigned: ManagePracticeAnswer = 201 is followed by
        /// DisplayMembershipSettingSideBarMenu = 203. So (Operation)202 behaves like 71: a valid
        /// cast with no name and IsDefined false.
        /// </summary>
        [OperationDescription(Modules.LMS, "مشاهده منو/تنظیمات ورود ثبت نام")]
        DisplayMembershipSettingSideBarMenu = 203,
        [OperationDescription(Modules.LMS, "مشاهده منو/تنظیمات مشتری")]
        DisplayCustomerSettingSideBarMenu = 204,
        [OperationDescription(Modules.LMS, "شرکت در آزمون")]
        TakePartInExam = 205,
        [OperationDescription(Modules.LMS, "مشاهده ویجت تعداد کاربران")]
        DisplayUserCountWidget = 206,
        [OperationDescription(Modules.LMS, "مشاهده پروفایل  خود کاربر")]
        DisplayUserProfile = 207,
        /// <summary>
        /// DisplayUserInformations (208) and DisplayUserInformation (19) differ only by the final
        /// letter. They are separate values, so checking one never grants or matches the other, and
        /// Enum.Parse with either name returns only its own number.
        /// </summary>
        [OperationDescription(Modules.LMS, "مشاهده اطلاعات کاربر")]
        DisplayUserInformations = 208,
        [OperationDescription(Modules.LMS, "مشاهده تعداد نقش های کاربران ")]
        DisplayUserRoleCount = 209,
        [OperationDescription(Modules.LMS, "مدیریت پیام های دریافت شده")]
        ManageResivedMessage = 210,
        [OperationDescription(Modules.LMS, "مدیریت پیام های ارسال شده")]
        ManageSentMessage = 211,
        [OperationDescription(Modules.LMS, "تست ارسال ایمیل")]
        TestSendEmail = 212,
        [OperationDescription(Modules.LMS, "نمایش فایل ویدئویی")]
        DisplayAttachment = 213,
        [OperationDescription(Modules.LMS, "نمایش جزئیات درس")]
        DisplayLessonDetails = 214,
        [OperationDescription(Modules.LMS, "نمایش درس های جاری")]
        DisplayCurrentPresentedLesson = 215,
        [OperationDescription(Modules.LMS, "نمایش درس های گذشته")]
        DisplayPastPresentedLesson = 216,
        [OperationDescription(Modules.LMS, "مشاهده پروفایل سایر کاربران")]
        DisplayOtherUserProfile = 217,
        /// <summary>
        /// Value 218 is unassigned: DisplayOtherUserProfile = 217 is followed by AnswerPractice =
        /// 219. That makes four gaps so far in the value sequence: 71, 79, 165 and 218.
        /// </summary>
        [OperationDescription(Modules.LMS, "پاسخ به تکلیف")]
        AnswerPractice = 219,
        /// <summary>
        /// DisplaySideBarMenu (220) is followed by 221 to 232 and 234. Their labels all begin with
        /// a longer shared leading segment than the 138 to 164 run. Every one is tagged LMS,
        /// including entries whose names refer to exams, forums, projects or virtual classes.
        /// </summary>
        [OperationDescription(Modules.LMS, "نمایش منوی سمت راست")]
        DisplaySideBarMenu = 220,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش تنظیمات سیستم")]
        DisplaySettingSideBarMenu = 221,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش اعلانات")]
        DisplayAnnouncementSideBarMenu = 222,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش پیام")]
        DisplayMessagesSideBarMenu = 223,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش کاربر")]
        DisplayUsersSideBarMenu = 224,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش دوره")]
        DisplayTermsSideBarMenu = 225,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش نقش")]
        DisplayRolesSideBarMenu = 226,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش پروژه")]
        DisplayProjectsSideBarMenu = 227,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش تکلیف")]
        DisplayPracticesSideBarMenu = 228,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش تالار گفتگو")]
        DisplayForumsSideBarMenu = 229,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش کلاس مجازی")]
        DisplayVirtualClassesSideBarMenu = 230,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش آزمون")]
        DisplayExamsSideBarMenu = 231,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش درس")]
        DisplayLessonsSideBarMenu = 232,
        /// <summary>
        /// The attachment entries are interleaved with the side-bar run: CreateAttachmentPdf = 233
        /// sits between DisplayLessonsSideBarMenu = 232 and DisplayDepartmentSideBarMenu = 234, and
        /// UpdateAttachmentPdf = 235 follows.
        /// </summary>
        [OperationDescription(Modules.LMS, "افزودن محتوای فایل پیوست")]
        CreateAttachmentPdf = 233,
        [OperationDescription(Modules.LMS, "مشاهده منو سمت راست/نمایش دپارتمان")]
        DisplayDepartmentSideBarMenu = 234,
        [OperationDescription(Modules.LMS, "به روزرسانی محتوای فایل پیوست")]
        UpdateAttachmentPdf = 235,
        [OperationDescription(Modules.LMS, "مدیریت نقش های کاربران درس")]
        ManagePresentedLessonUserRole = 236,
        [OperationDescription(Modules.LMS, "نمایش نمودار دایرهای فعالیت های درس")]
        DisplayPresentedLessonActivitiesScorePieChart = 237,
        [OperationDescription(Modules.LMS, "نمایش درس های جاری من")]
        DisplayMyCurrentPresentedLesson = 238,
        [OperationDescription(Modules.LMS, "نمایش ویجت تعداد دروس ارائه شده")]
        DisplayPresentedLessonCountWidget = 239,
        [OperationDescription(Modules.LMS, "نمایش آزمون های جاری من")]
        DisplayMyCurrentExam = 240,
        [OperationDescription(Modules.LMS, "نمایش کلاس های مجازی جاری من")]
        DisplayMyCurrentMeeting = 241,
        [OperationDescription(Modules.LMS, "نمایش کارنامه درس")]
        DisplayPresentedLessonScoreBook = 242,
        [OperationDescription(Modules.LMS, "نمایش کاربران درس")]
        DisplayPresentedLessonUserList = 243,
        [OperationDescription(Modules.LMS, "نمایش کارنامه کاربران دوره")]
        DisplayTermUsers = 244,
        [OperationDescription(Modules.LMS, "دانلود کارنامه های دوره")]
        DownloadTermScoreBooks = 245,
        [OperationDescription(Modules.LMS, "مدیریت لیست نمره")]
        ManageScoreList = 246,
        [OperationDescription(Modules.LMS, "نمایش نمودار بارم نمره")]
        DisplayScorePieChart = 247,
        /// <summary>
        /// ManagePresentedLessonActivity through DeletePresentedLessonActivity (248 to 251) go back
        /// to the Manage, Create, Update, Delete order used at the start of the enum.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت فعالیت متفرقه")]
        ManagePresentedLessonActivity = 248,
        [OperationDescription(Modules.LMS, "ایجاد فعالیت متفرقه")]
        CreatePresentedLessonActivity = 249,
        [OperationDescription(Modules.LMS, "ویرایش فعالیت متفرقه")]
        UpdatePresentedLessonActivity = 250,
        [OperationDescription(Modules.LMS, "حذف فعالیت متفرقه")]
        DeletePresentedLessonActivity = 251,
        /// <summary>
        /// The certificate entries, 252 to 257, run Create, Update, Delete, DisplayUser, Download
        /// and end with Manage. Template operations for certificates are separate values at 404 to
        /// 406 and 513.
        /// </summary>
        [OperationDescription(Modules.LMS, "ایجاد گواهینامه")]
        CreateCertificate = 252,
        [OperationDescription(Modules.LMS, "ویرایش گواهینامه")]
        UpdateCertificate = 253,
        [OperationDescription(Modules.LMS, "حذف گواهینامه")]
        DeleteCertificate = 254,
        [OperationDescription(Modules.LMS, "نمایش کاربران گواهینامه")]
        DisplayUserCertificate = 255,
        [OperationDescription(Modules.LMS, "دانلود گواهینامه")]
        DownloadCertificate = 256,
        [OperationDescription(Modules.LMS, "مدیریت گواهینامه")]
        ManageCertificate = 257,
        [OperationDescription(Modules.LMS, "مدیریت پیام های ذخیره شده")]
        ManageArchivedMessage = 258,
        [OperationDescription(Modules.LMS, "حذف پیام")]
        DeleteMessage = 259,
        /// <summary>
        /// CreateContent, UpdateContent and DetailContent (260 to 262) are tagged LMS.
        /// DeleteContent, added near the end at 535, is the only member with the Content tag, so a
        /// filter on that module returns just the delete.
        /// </summary>
        [OperationDescription(Modules.LMS, "ایجاد محتوا")]
        CreateContent = 260,
        [OperationDescription(Modules.LMS, "ویرایش محتوا")]
        UpdateContent = 261,
        [OperationDescription(Modules.LMS, "مشاهده جزئیات محتوا")]
        DetailContent = 262,
        /// <summary>
        /// The post moderation entries come as two Verify and Deny pairs at 263 and 264 and at 265
        /// and 266. All four are LMS-tagged, whereas CreatePost, UpdatePost and DeletePost (176 to
        /// 178) are Forum.
        /// </summary>
        [OperationDescription(Modules.LMS, "تایید پست")]
        VerifyPostActivity = 263,
        [OperationDescription(Modules.LMS, "عدم تایید پست")]
        DenyPostActivity = 264,
        [OperationDescription(Modules.LMS, "تایید نمایش پست")]
        VerifyPostDisplay = 265,
        [OperationDescription(Modules.LMS, "عدم تایید نمایش پست")]
        DenyPostDisplay = 266,
        [OperationDescription(Modules.LMS, "بارگزاری اکسل کاربران")]
        ImportUserExcel = 267,
        [OperationDescription(Modules.LMS, "ست کردن دسترسی پیش فرض")]
        SetDefaultRoleOpration = 268,
        [OperationDescription(Modules.LMS, "ویرایش پروفایل من")]
        UpdateMyProfile = 269,
        [OperationDescription(Modules.LMS, "گزارش درس های ارائه شده ترم")]
        TermPresentedLessonsReport = 270,
        [OperationDescription(Modules.LMS, "گزارش نمره درس ارائه شده")]
        GetPresentedLessonScoreReport = 271,
        [OperationDescription(Modules.LMS, "گزارش نمره آزمون")]
        GetExamScoreReport = 272,
        [OperationDescription(Modules.LMS, "گزارشات دوره")]
        DisplayTermReports = 273,
        [OperationDescription(Modules.LMS, "گزارشات کاربران")]
        DisplayUserReports = 274,
        [OperationDescription(Modules.LMS, "گزارشات درس")]
        DisplayPresentedLessonReports = 275,
        [OperationDescription(Modules.LMS, "گزارشات آزمون")]
        DisplayExamReports = 276,
        /// <summary>
        /// LoginToAdminPanel (277) is the last entry before the Survey block, and the first
        /// blank-line-separated group begins after it. The blank lines are only layout and do not
        /// affect values.
        /// </summary>
        [OperationDescription(Modules.LMS, "ورود به پنل ادمین")]
        LoginToAdminPanel = 277,

        /// <summary>
        /// The Survey tag covers 278 to 289 in one block. Further Survey entries appear at 294,
        /// 427, 479 and 498 to 502, so the full Survey set again spans separate numeric ranges.
        /// </summary>
        [OperationDescription(Modules.Survey, "ایجاد نظر سنجی")]
        CreateSurvey = 278,
        [OperationDescription(Modules.Survey, "مدیریت نظر سنجی")]
        ManageSurvey = 279,
        [OperationDescription(Modules.Survey, "حذف نظر سنجی")]
        DeleteSurvey = 280,
        [OperationDescription(Modules.Survey, "ویرایش نظر سنجی")]
        UpdateSurvey = 281,
        [OperationDescription(Modules.Survey, "مشاهده نتیجه نظر سنجی")]
        DisplaySurveyResult = 282,
        [OperationDescription(Modules.Survey, "افزودن نظرسنجی به مسیر یادگیری")]
        AssignSurvey = 283,
        [OperationDescription(Modules.Survey, "نمایش نظر سنجی های جاری")]
        DisplayCurrentSurvey = 284,
        [OperationDescription(Modules.Survey, "نمایش نظرسنجی های گذشته")]
        DisplayPastSurvey = 285,
        [OperationDescription(Modules.Survey, "نمایش نتایج نظرسنجی")]
        SurveyResult = 286,
        [OperationDescription(Modules.Survey, "مشاهده منو/نمایش نظر سنجی ها")]
        DisplaySurveysSideBarMenu = 287,
        [OperationDescription(Modules.Survey, "مشاهده منو/نمایش نظر سنجی های جاری")]
        DisplayCurrentSurveysSideBarMenu = 288,
        [OperationDescription(Modules.Survey, "مشاهده منو/نمایش نظر سنجی های گذشته")]
        DisplayPastSurveysSideBarMenu = 289,

        /// <summary>
        /// Only three members carry the Category tag: UpdateCategory (290), DeleteCategory (291)
        /// and DisplayManageCategoriesSideBarMenu (297). The neighbouring category side-bar entries
        /// at 295 and 296 are tagged LMS.
        /// </summary>
        [OperationDescription(Modules.Category, "ویرایش دسته بندی")]
        UpdateCategory = 290,
        [OperationDescription(Modules.Category, "حذف دسته بندی")]
        DeleteCategory = 291,
        [OperationDescription(Modules.LMS, "مدیریت صفحات جانبی")]
        ManageExtraPage = 292,
        [OperationDescription(Modules.LMS, "نمایش گزارشات پرداخت")]
        DisplayPaymentReports = 293,

        [OperationDescription(Modules.Survey, "شرکت در نظر سنجی")]
        TakePartSurvey = 294,

        [OperationDescription(Modules.LMS, "نمایش دسته بندی ها/منوی سمت راست")]
        DisplayCategoriesSideBarMenu = 295,
        [OperationDescription(Modules.LMS, "نمایش افزودن دسته بندی/منوی سمت راست")]
        DisplayAddCategorySideBarMenu = 296,
        [OperationDescription(Modules.Category, "نمایش مدیریت دسته بندی ها/منوی سمت راست")]
        DisplayManageCategoriesSideBarMenu = 297,

        /// <summary>
        /// The Department tag covers 298 to 304 here. It then appears only at 361, 362, 367 and
        /// 368, so CreateDepartment (367) comes after the manager and management entries.
        /// </summary>
        [OperationDescription(Modules.Department, "افزودن مدیر گروه آموزشی")]
        CreateDepartmentManager = 298,
        [OperationDescription(Modules.Department, "حذف مدیر گروه آموزشی")]
        DeleteDepartmentManager = 299,
        [OperationDescription(Modules.Department, "نمایش گروه های آموزشی/منوی سمت راست")]
        DisplayDepartmenSideBarMenu = 300,
        [OperationDescription(Modules.Department, "مدیریت گروه های آموزشی")]
        ManageDepartments = 301,
        [OperationDescription(Modules.Department, "مدیریت مدیران گروه آموزشی")]
        ManageDepartmentManagers = 302,
        [OperationDescription(Modules.Department, "تغییر نام گروه آموزشی")]
        RenameDepartment = 303,
        [OperationDescription(Modules.Department, "مدیریت دروس سایر اساتید")]
        ManageOtherTeachersPresentedLessons = 304,

        /// <summary>
        /// The Dorberen entries start at 305. ManagementResources sits in this module although its
        /// label concerns customising texts.
        /// </summary>
        [OperationDescription(Modules.Dorberen, "مدیر اتاق  وانا")]
        ManagerDorberenChat = 305,
        [OperationDescription(Modules.Dorberen, "ورود به  وانا")]
        EnterDorberenChat = 306,
        [OperationDescription(Modules.Dorberen, "مدیریت شخصی سازی متن ها")]
        ManagementResources = 307,

        /// <summary>
        /// The MembershipUsergroup tag covers 308 to 313: group Manage, Create, Delete, then member
        /// Manage, Add, Delete. The only other member with this tag is UpdateDepartmentInProfile at
        /// 366.
        /// </summary>
        [OperationDescription(Modules.MembershipUsergroup, "مدیریت گروه کاربران")]
        ManageUserGroup = 308,
        [OperationDescription(Modules.MembershipUsergroup, "ایجاد گروه کاربران")]
        CreateUserGroup = 309,
        [OperationDescription(Modules.MembershipUsergroup, "حذف گروه کاربران")]
        DeleteUserGroup = 310,
        [OperationDescription(Modules.MembershipUsergroup, "مدیریت اعضای گروه")]
        ManageUserGroupMember = 311,
        [OperationDescription(Modules.MembershipUsergroup, "افزودن اعضا به گروه کاربران")]
        AddUserGroupMember = 312,
        [OperationDescription(Modules.MembershipUsergroup, "حذف اعضا از گروه کاربران")]
        DeleteUserGroupMember = 313,

        /// <summary>
        /// SendRecordSound (314) and ImageEditor (315) are each the sole member of their module
        /// tag. Each module therefore maps to exactly one value.
        /// </summary>
        [OperationDescription(Modules.SendRecordSound, "ارسال رکورد صدا")]
        SendRecordSound = 314,

        [OperationDescription(Modules.ImageEditor, "ویرایشگر تصویر")]
        ImageEditor = 315,

        /// <summary>
        /// The two storage widgets are adjacent values, 316 and 317, but carry different tags: LMS
        /// for the first and VirtualClass for the second.
        /// </summary>
        [OperationDescription(Modules.LMS, " ویجت نمایش میزان حافظه استفاده شده در Cdn")]
        DisplayUsageCdnWidget = 316,

        [OperationDescription(Modules.VirtualClass, "  ویجت نمایش میزان حافظه استفاده شده در AdobeConnect")]
        DisplayUsageAdobeConnectWidget = 317,

        // security
        [OperationDescription(Modules.LMS, "مدیریت کاربران قفل شده")]
        LockUsers = 318,
        /// <summary>
        /// OnLockUsers (319) is the counterpart of LockUsers (318) under the same LMS tag. The pair
        /// are separate values, so holding one does not imply the other.
        /// </summary>
        [OperationDescription(Modules.LMS, "باز کردن حساب کاربران قفل شده")]
        OnLockUsers = 319,
        [OperationDescription(Modules.LMS, "لاگ فعالیت")]
        Activitylog = 320, // Activity log
        /// <summary>
        /// Value 321 is unassigned: Activitylog = 320 is followed by ImportQuestionExcel = 322,
        /// which is Exam-tagged and sits before the Security block.
        /// </summary>
        [OperationDescription(Modules.Exam, "بارگذاری اکسل سوالات")]
        ImportQuestionExcel = 322,
        /// <summary>
        /// The Security tag covers 323 to 335 with three restriction kinds, each List, Create,
        /// Update, Delete in four consecutive values. Agent restrictions are 323 to 326, then
        /// DisplayAgentRestrictionSideBarMenu at 327, then IP restrictions at 328 to 331 and time
        /// restrictions at 332 to 335.
        /// </summary>
        [OperationDescription(Modules.Security, "لیست محدودیت های بر اساس مرورگر")]
        SessionAgentRestrictionList = 323, // AgentRestriction
        [OperationDescription(Modules.Security, "ایجاد محدودیت های بر اساس مرورگر")]
        SessionAgentRestrictionCreate = 324, // AgentRestriction
        [OperationDescription(Modules.Security, "ویرایش محدودیت های بر اساس مرورگر")]
        SessionAgentRestrictionUpdate = 325, // AgentRestriction
        [OperationDescription(Modules.Security, "حذف محدودیت های بر اساس مرورگر")]
        SessionAgentRestrictionDelete = 326, // AgentRestriction
        [OperationDescription(Modules.Security, "مشاهده منو سمت راست/نمایش امنیت")]
        DisplayAgentRestrictionSideBarMenu = 327,
        [OperationDescription(Modules.Security, "لیست محدودیت های بر اساس آی پی آدرس")]
        SessionIpRestrictionList = 328, // IPRestriction
        [OperationDescription(Modules.Security, "ایجاد محدودیت  بر اساس آی پی آدرس")]
        SessionIpRestrictionCreate = 329, // IPRestriction
        [OperationDescription(Modules.Security, "ویرایش محدودیت  بر اساس آی پی آدرس")]
        SessionIpRestrictionUpdate = 330, // IPRestriction
        [OperationDescription(Modules.Security, "حذف محدودیت  بر اساس آی پی آدرس")]
        SessionIpRestrictionDelete = 331, // IPRestriction
        [OperationDescription(Modules.Security, "لیست محدودیت های بر اساس زمان")]
        SessionTimeRestrictionList = 332, // TimeRestriction
        [OperationDescription(Modules.Security, "ایجاد محدودیت  بر اساس زمان")]
        SessionTimeRestrictionCreate = 333, // TimeRestriction
        [OperationDescription(Modules.Security, "ویرایش محدودیت  بر اساس زمان")]
        SessionTimeRestrictionUpdate = 334, // TimeRestriction
        [OperationDescription(Modules.Security, "حذف محدودیت  بر اساس زمان")]
        SessionTimeRestrictionDelete = 335, // TimeRestriction
        /// <summary>
        /// ImportLessonExcel (336) is LMS-tagged. Other Excel import entries are spread across the
        /// enum at 267, 322, 356, 399, 401, 402, 488 and 504, under several module tags.
        /// </summary>
        [OperationDescription(Modules.LMS, "بارگذاری اکسل دروس")]
        ImportLessonExcel = 336,

        [OperationDescription(Modules.Patch, "مدیریت  Patch")]
        PatchManagement = 337, // Patch

        // files
        [OperationDescription(Modules.ManagefilesSetting, "مدیریت فایل های قابل بارگذاری")]
        ManageUploadedFiles = 338, // UploadedFiles
        /// <summary>
        /// The ManagefilesSetting tag covers 338 to 341 only. PatchManagement at 337 and the
        /// entries from 342 to 350 share the Patch tag, so that module's values straddle this
        /// group.
        /// </summary>
        [OperationDescription(Modules.ManagefilesSetting, "مشاهده مدیریت پسوند فایل ها")]
        ShowMimeTypes = 339, // UploadedFiles
        [OperationDescription(Modules.ManagefilesSetting, "افزودن آیتم در مدیریت پسوند فایل ها")]
        AddMimeType = 340, // UploadedFiles
        [OperationDescription(Modules.ManagefilesSetting, "حذف آیتم در مدیریت پسوند فایل ها")]
        DeleteMimeType = 341, // UploadedFiles
        /// <summary>
        /// Entries 342 to 350 are all Patch-tagged, including the "my past" entries 345 to 350.
        /// Those sit apart from the other "my" entries, such as DisplayMyLessonsMenu (166) or
        /// DisplayMyCurrentExam (240), which carry other tags.
        /// </summary>
        [OperationDescription(Modules.Patch, "مدیریت نشست های آنلاین")]
        OnlineUserManagement = 342,
        [OperationDescription(Modules.Patch, "ارسال پیام در نشست آنلاین'")]
        OnlineUserSendMessage = 343,
        [OperationDescription(Modules.Patch, "پایان نشست در نشست آنلاین")]
        OnlineUserEndSession = 344,
        [OperationDescription(Modules.Patch, "نمایش درس های گذشته من")]
        DisplayMyPastPresentedLessons = 345,
        [OperationDescription(Modules.Patch, "نمایش آزمون های گذشته من")]
        DisplayMyPastExams = 346,
        [OperationDescription(Modules.Patch, "نمایش نظرسنجی های گذشته من")]
        DisplayMyPastSurveys = 347,
        [OperationDescription(Modules.Patch, "نمایش کلاس مجازی های گذشته من")]
        DisplayMyPastMeetings = 348,
        [OperationDescription(Modules.Patch, "نمایش تکلیف های گذشته من")]
        DisplayMyPastPractices = 349,
        [OperationDescription(Modules.Patch, "نمایش بحث های گذشته من")]
        DisplayMyPastTopics = 350,
        [OperationDescription(Modules.LMS, "اطلاعات سیستم")]
        SystemInfo = 351,

        [OperationDescription(Modules.LMS, "کلاس  مجازی های در حال برگزاری")]
        MeetingsIsRuning = 352,
        [OperationDescription(Modules.LMS, "نمایش تقویم روزانه فعالیت های دانشجو")]
        DisplayWeeklyActivities = 353,
        [OperationDescription(Modules.LMS, "ریست پاسخنامه آزمون")]
        ExamReset = 354,
        /// <summary>
        /// ManagePresentedLessonCalendar (355) is LMS-tagged. The matching department calendar
        /// entry, ManageDepartmentCalendar (361), is Department-tagged.
        /// </summary>
        [OperationDescription(Modules.LMS, "مدیریت برنامه هفتگی درس ها")]
        ManagePresentedLessonCalendar = 355,
        [OperationDescription(Modules.LMS, "حذف و اضافه از طریق فایل اکسل")]
        AddAndDeleteByExcelFile = 356,
        [OperationDescription(Modules.VirtualClass, "گزارش فعالیت کلاس مجازی")]
        ActivityReportVirtualClass = 357,
        [OperationDescription(Modules.VirtualClass, "کلاس های ضبط شده")]
        RecordingVirtualClasss = 358,
        [OperationDescription(Modules.LMS, "مدیریت اطلاعیه های ورود")]
        ManageNotificationLoginPage = 359,
        [OperationDescription(Modules.LMS, "زمان ورود آزاد به کلاس مجازی")]
        FreeEnterVirtualClass = 360,
        [OperationDescription(Modules.Department, "مدیریت برنامه هفتگی دپارتمان")]
        ManageDepartmentCalendar = 361,
        [OperationDescription(Modules.Department, "آوردن کاربران از درس")]
        AddUsersToPresentedLessonFromOtherPresentedLesson = 362,
        [OperationDescription(Modules.VirtualClass, "حذف کلاس مجازی های ظبط شده")]
        DeleteRecordingVirtualClasss = 363,
        [OperationDescription(Modules.LMS, "ویرایش توضیحات درس")]
        UpdatePresentedLessonDescription = 364,
        /// <summary>
        /// Value 365 is unassigned: UpdatePresentedLessonDescription = 364 is followed by
        /// UpdateDepartmentInProfile = 366.
        /// </summary>
        [OperationDescription(Modules.MembershipUsergroup, "ویرایش دپارتمان در صفحه ویرایش کاربر")]
        UpdateDepartmentInProfile = 366,

        [OperationDescription(Modules.Department, "افزودن دپارتمان")]
        CreateDepartment = 367,

        [OperationDescription(Modules.Department, "بروز رسانی اطلاعات کلاس مجازی گروه آموزشی")]
        UpdateDepartmentVc = 368,

        // RecordedClasses
        [OperationDescription(Modules.LMS, "کلاس های رکورد شده")]
        RecordedClasses = 369,

        /// <summary>
        /// RecordedClassExportExcel (370) follows RecordedClasses (369). The report entries that
        /// follow also come in view and export pairs: 372 with 373, and 374 with 375.
        /// </summary>
        [OperationDescription(Modules.LMS, "خروجی اکسل کلاس های رکورد شده")]
        RecordedClassExportExcel = 370,

        // DepartmentReport
        [OperationDescription(Modules.LMS, "گزارش دپارتمان")]
        DepartmentReport = 371,

        // PresentedLessonActivityReport

        [OperationDescription(Modules.LMS, "گزاش فعالیت درس ارائه شده")]
        PresentedLessonActivityReport = 372,
        [OperationDescription(Modules.LMS, "خروجی اکسل از گزاش فعالیت درس ارائه شده")]
        PresentedLessonActivityReportExportExcel = 373,

        /// <summary>
        /// PresenceTimeCalculateUsersReport (374) and its export (375) are LMS-tagged. The Citra
        /// equivalents at 532 and 533 list the export before the report, so pair order is not
        /// fixed.
        /// </summary>
        [OperationDescription(Modules.LMS, "گزارش محاسبه مدت زمان حضور در کلاس مجازی")]
        PresenceTimeCalculateUsersReport = 374,

        [OperationDescription(Modules.LMS, "خروجی اکسل گزارش از محاسبه مدت زمان حضور در کلاس مجازی")]
        PresenceTimeCalculateUsersReportExportExcel = 375,

        [OperationDescription(Modules.LMS, "گزارشات کلاس مجازی")]
        VirtualClassReports = 376,

        // Answer
        [OperationDescription(Modules.LMS, "دانلود تمامی پاسخنامه ها")]
        AllDownloadAnswerSheets = 377,

        // ExamGeneralReportExportExcel
        [OperationDescription(Modules.LMS, "خروجی اکسل از گزارش کلی آزمون")]
        ExamGeneralReportExportExcel = 378,

        /// <summary>
        /// AddQuestionsToPresentedLessonFromOtherPresentedLesson (379) parallels
        /// AddUsersToPresentedLessonFromOtherPresentedLesson (362), but under the LMS tag rather
        /// than Department.
        /// </summary>
        [OperationDescription(Modules.LMS, "افزودن سوال از یک درس به درس دیگر")]
        AddQuestionsToPresentedLessonFromOtherPresentedLesson = 379,

        /// <summary>
        /// This is the first Skyroom-tagged entry. The room entries run from 380 to 394 but are
        /// interrupted at 382 by an Exam entry. Further Skyroom entries appear at 462, 487 and 536.
        /// </summary>
        [OperationDescription(Modules.Skyroom, "افزودن اتاق")]
        CreateSkyroom = 380,
        [OperationDescription(Modules.Skyroom, "ویرایش اتاق")]
        UpdateSkyroom = 381,
        [OperationDescription(Modules.Exam, "دانلود پاسخنامه آزمون توسط دانشجو")]
        DownloadAnswerSheetByStudent = 382,

        /// <summary>
        /// The line comment between the attribute and the member does not separate them. The
        /// attribute still applies to ManageSkyrooms, because comments are ignored when attributes
        /// are bound to the following declaration.
        /// </summary>
        [OperationDescription(Modules.Skyroom, "مدیریت اتاق ها")]
        // افزودن/ سرکشی اتاق
        ManageSkyrooms = 383,
        [OperationDescription(Modules.Skyroom, "حذف اتاق")]
        DeleteSkyroom = 384,
        [OperationDescription(Modules.Skyroom, "مدیریت کاربران اتاق")]
        ManagementSkyroomUser = 385,
        [OperationDescription(Modules.Skyroom, "ایجاد جلسه اسکای روم")]
        CreateSkyroomSession = 386,
        [OperationDescription(Modules.Skyroom, "ویرایش جلسه اسکای روم")]
        UpdateSkyroomSession = 387,

        // My Skyrooms
        [OperationDescription(Modules.Skyroom, "نمایش اتاق های گذشته من")]
        DisplayMyPastSkyrooms = 388,

        // Skyroom
        [OperationDescription(Modules.Skyroom, "نمایش اتاق  های جاری")]
        DisplayCurrentSkyroom = 389,
        [OperationDescription(Modules.Skyroom, "نمایش اتاق های گذشته")]
        DisplayPastSkyroom = 390,
        [OperationDescription(Modules.Skyroom, "نمایش اتاق های جاری من")]
        DisplayMyCurrentSkyroom = 391,
        [OperationDescription(Modules.Skyroom, "مشاهده منو/نمایش اتاق ها")]
        DisplaySkyroomsSideBarMenu = 392,
        [OperationDescription(Modules.Skyroom, "نمایش ویجت اتاق ها")]
        DisplaySkyroomWidget = 393,

        [OperationDescription(Modules.Skyroom, "ویرایش تنطیمات اسکای روم در دپارتمان")]
        UpdateDepartmentSkyroom = 394,

        /// <summary>
        /// The attribute and the member share one line here. Line layout has no effect on binding,
        /// so ExamReport = 395 carries this Exam tag exactly as its neighbours carry theirs.
        /// </summary>
        [OperationDescription(Modules.Exam, "گزارش آزمون")] ExamReport = 395,

        /// <summary>
        /// The OnlineUser tag has exactly two members, OnlineUserWidget (396) and OnlineUserReport
        /// (397). The Patch-tagged online-session entries at 342 to 344 are separate values.
        /// </summary>
        [OperationDescription(Modules.OnlineUser, "ویجت کاربران آنلاین")]
        OnlineUserWidget = 396,

        [OperationDescription(Modules.OnlineUser, "گزارش کاربران آنلاین")]
        OnlineUserReport = 397,

        [OperationDescription(Modules.Exam, "پرینت آزمون")]
        PrintExam = 398,

        [OperationDescription(Modules.Exam, "ویرایش کاربران از طریق فایل اکسل")]
        UpdateExcelUser = 399,

        [OperationDescription(Modules.LMS, "مشاهده منو/ورود اطلاعات")]
        DisplayImportInformationSideBarMenu = 400,

        [OperationDescription(Modules.LMS, "مشاهده منو/ورود اطلاعات از طریق فایل اکسل")]
        ImportInformationByExcelFile = 401,

        [OperationDescription(Modules.Exam, "اقزودن کاربران به درس از طریق فایل اکسل")]
        AddUserToPresentedLessonByEcxel = 402,

        [OperationDescription(Modules.LMS, "مشاهده گزارش ورود ناموفق افراد")]
        ViewPersonFailedLogin = 403,

        /// <summary>
        /// Certificate templates take 404 to 406 in the order Create, Manage, Delete. Update is
        /// added much later, as UpdateCertificateTemplate = 513.
        /// </summary>
        [OperationDescription(Modules.LMS, "ایجاد قالب گواهینامه")]
        CreateCertificateTemplate = 404,
        [OperationDescription(Modules.LMS, "مدیریت قالب گواهینامه")]
        ManageCertificateTemplate = 405,
        [OperationDescription(Modules.LMS, "حذف قالب گواهینامه")]
        DeleteCertificateTemplate = 406,

        [OperationDescription(Modules.LMS, "(ارائه /عدم ارائه)تفییر وضعیت درس ارائه شده ")]
        UpdatePresentedLessonStatus = 407,

        [OperationDescription(Modules.VirtualClass, "گزارش ورود و خروج افراد در کلاس مجازی")]
        ReportRntryAndExitVirtualClass = 408,

        [OperationDescription(Modules.LMS, "نمایش ویجت تعداد دروس ارائه شده غیرفعال")]
        WidgetDisplayDisablePresentedLessonCount = 409,

        /// <summary>
        /// The Gamification tag covers 410 to 415 here and 482 to 485 later. The first block
        /// handles badges and a side-bar entry; the later block holds component and top-point
        /// entries.
        /// </summary>
        [OperationDescription(Modules.Gamification, "ایجاد نشان")]
        CreateBadge = 410,
        [OperationDescription(Modules.Gamification, "حذف نشان")]
        DeleteBadge = 411,
        [OperationDescription(Modules.Gamification, "ویرایش نشان")]
        UpdateBadge = 412,
        [OperationDescription(Modules.Gamification, "مدیریت نشان ها")]
        ManageBadges = 413,
        [OperationDescription(Modules.Gamification, "مشاهده منو/گیمیفیکیشن")]
        DisplayGamificationSideBarMenu = 414,
        [OperationDescription(Modules.Gamification, "مشاهده نشان")]
        DisplayBadge = 415,

        /// <summary>
        /// The H5P tag covers exactly 416 to 420: Create, Delete, Update, Detail, then a side-bar
        /// entry.
        /// </summary>
        [OperationDescription(Modules.H5P, "ایجاد H5P")]
        CreateH5P = 416,
        [OperationDescription(Modules.H5P, "حذف H5P")]
        DeleteH5P = 417,
        [OperationDescription(Modules.H5P, "ویرایش H5P")]
        UpdateH5P = 418,
        [OperationDescription(Modules.H5P, "مشاهده جزئیات H5P")]
        DetailH5P = 419,
        [OperationDescription(Modules.H5P, "  مشاهده منو/نمایش H5P ها")]
        DisplayH5PSideBarMenu = 420,
        /// <summary>
        /// Entries 421 to 424 alternate between the QuestionAnswer and PracticeAnswer tags, so
        /// adjacent values here belong to different modules.
        /// </summary>
        [OperationDescription(Modules.QuestionAnswer, "افزودن فایل به پاسخ سوال در آزمون")]
        AddAttachmentToQuestionAnswer = 421,
        [OperationDescription(Modules.PracticeAnswer, "افزودن فایل به پاسخ تمرین")]
        AddAttachmentToPracticeAnswer = 422,
        [OperationDescription(Modules.QuestionAnswer, "حذف فایل از پاسخ سوال در آزمون")]
        DeleteQuestionAnswerFile = 423,
        [OperationDescription(Modules.PracticeAnswer, "حذف فایل از پاسخ تمرین")]
        DeletePracticeAnswerFile = 424,

        /// <summary>
        /// Values 425 and 426 are unassigned, since DeletePracticeAnswerFile = 424 is followed by
        /// DisplaySurveyWidget = 427. Value 428 is also skipped before
        /// DisplayPresentedLessonProgress = 429.
        /// </summary>
        [OperationDescription(Modules.Survey, "نمایش ویجت نظرسنجی")]
        DisplaySurveyWidget = 427,

        [OperationDescription(Modules.LMS, "نمایش درصد پیشرفت درس")]
        DisplayPresentedLessonProgress = 429,

        [OperationDescription(Modules.LMS, "نمایش پیش نیاز های فعالیت ها")]
        DisplaySectionDetailPrerequisite = 430,
        [OperationDescription(Modules.LMS, "نمایش کارنامه ترم")]
        DisplayUserTermWorkBook = 431,

        [OperationDescription(Modules.LMS, "نمایش پرونده تحصیلی")]
        DispalyEducationalFile = 432,

        /// <summary>
        /// The Project tag covers 433 to 452 with gaps. It also appears at 150, 151, 170 and 509,
        /// so project operations sit in four separate areas of the value range.
        /// </summary>
        [OperationDescription(Modules.Project, "مدیریت پروژه")]
        ManageProject = 433,
        [OperationDescription(Modules.Project, "ایجاد پروژه")]
        CreateProject = 434,
        [OperationDescription(Modules.Project, "ویرایش پروژه")]
        UpdateProject = 435,
        [OperationDescription(Modules.Project, "حذف پروژه")]
        DeleteProject = 436,
        [OperationDescription(Modules.Project, "نمایش ویجت پروژه")]
        DisplayProjectWidget = 437,
        [OperationDescription(Modules.Project, "نمایش پروژه های جاری")]
        DisplayCurrentProject = 438,
        [OperationDescription(Modules.Project, "نمایش پروژه های گذشته")]
        DisplayPastProject = 439,
        [OperationDescription(Modules.Project, "نمایش پروژه های جاری من")]
        DisplayMyCurrentProject = 440,
        [OperationDescription(Modules.Project, "نمایش پروژه های گذشته من")]
        DisplayMyPastProjects = 441,
        [OperationDescription(Modules.Project, "جزئیات پروژه")]
        ProjectDetail = 442,
        [OperationDescription(Modules.Project, "پروژه های درس")]
        PresentedLessonProjectList = 443,
        [OperationDescription(Modules.Project, "اختصاص پروژه به درس")]
        AssignProject = 444,
        /// <summary>
        /// Value 445 is unassigned: AssignProject = 444 is followed by DeleteProjectAnswer = 446.
        /// </summary>
        [OperationDescription(Modules.Project, "حذف پاسخ پروژه")]
        DeleteProjectAnswer = 446,
        [OperationDescription(Modules.Project, "نمایش پاسخ های پروژه")]
        DisplayProjectAnswer = 447,
        [OperationDescription(Modules.Project, "اختصاص نمره به پروژه")]
        UpdateProjectScore = 448,
        /// <summary>
        /// Value 449 is unassigned: UpdateProjectScore = 448 is followed by DisplayProject = 450.
        /// </summary>
        [OperationDescription(Modules.Project, "مشاهده پروژه")]
        DisplayProject = 450,
        [OperationDescription(Modules.Project, "پاسخ به پروژه")]
        AnswerProject = 451,
        [OperationDescription(Modules.Project, "افزودن فایل به پاسخ پروژه")]
        UploadFileForProjectAnswer = 452,
        [OperationDescription(Modules.PracticeAnswer, "حذف فایل از پاسخ تمرین")]
        DeleteProjectAnswerFile = 453,
        [OperationDescription(Modules.PracticeAnswer, "مشاهده پیام")]
        MessageDetail = 454,
        [OperationDescription(Modules.PracticeAnswer, "حذف پیام")]
        MessageDelete = 455,
        /// <summary>
        /// The Message tag has exactly four members: the three side-bar entries at 160 to 162 and
        /// UpdateIsReadMessage here.
        /// </summary>
        [OperationDescription(Modules.Message, "تغیر به وضعیت خوانده شده و نشده")]
        UpdateIsReadMessage = 456,

        // FAQ
        [OperationDescription(Modules.Faq, "مدیریت سوالات متدوال")]
        ManageFaq = 457,
        /// <summary>
        /// The Faq tag covers exactly 457 to 461. Update is listed before Create, and Display comes
        /// last.
        /// </summary>
        [OperationDescription(Modules.Faq, "ویرایش سوال متدوال")]
        UpdateFaq = 458,
        [OperationDescription(Modules.Faq, "ایجاد سوال متدوال")]
        CreateFaq = 459,
        [OperationDescription(Modules.Faq, "حذف سوال متدوال")]
        DeleteFaq = 460,
        [OperationDescription(Modules.Faq, "نمایش سوالات متدوال")]
        DisplayFaq = 461,

        [OperationDescription(Modules.Skyroom, "شرکت در اتاق اسکای روم")]
        TakePartSkyroom = 462,
        [OperationDescription(Modules.Forum, "نمایش بحث های جاری من")]
        DisplayMyCurrentTopics = 463,
        [OperationDescription(Modules.Forum, "نمایش آمار پست")]
        DisplayPostStatistics = 464,

        /// <summary>
        /// Value 465 is unassigned: DisplayPostStatistics = 464 is followed by DeletePostFile =
        /// 466. This is the last gap; from 466 up to 536, every number has a member.
        /// </summary>
        [OperationDescription(Modules.Forum, "حذف فابل پست")]
        DeletePostFile = 466,
        [OperationDescription(Modules.Forum, "افزودن فابل به پست")]
        UploadFileForPost = 467,

        /// <summary>
        /// The QA tag covers exactly 468 to 473. It begins with Manage, CreateQuestionAnswer and
        /// Display, then the Create, Update, Delete trio for questions.
        /// </summary>
        [OperationDescription(Modules.QA, "مدیریت پرسش و پاسخ")]
        ManageUserQuestion = 468,
        [OperationDescription(Modules.QA, "ایجاد پاسخ پرسش")]
        CreateQuestionAnswer = 469,
        [OperationDescription(Modules.QA, "نمایش پرسش و پاسخ")]
        DisplayUserQuestion = 470,
        [OperationDescription(Modules.QA, "ایجاد پرسش در بخش پرسش و پاسخ")]
        CreateQA = 471,
        [OperationDescription(Modules.QA, "ویرایش پرسش در بخش پرسش و پاسخ")]
        UpdateQA = 472,
        [OperationDescription(Modules.QA, "حذف پرسش در بخش پرسش و پاسخ")]
        DeleteQA = 473,

        /// <summary>
        /// The exam objection entries run from 474 to 477 as Create, Display, Manage and feedback.
        /// Each is Exam-tagged and separated from its neighbours by blank lines only.
        /// </summary>
        [OperationDescription(Modules.Exam, "ایجاد اعتراض به آزمون")]
        CreateExamObjection = 474,

        [OperationDescription(Modules.Exam, "نمایش اعتراض به آزمون")]
        DisplayExamObjection = 475,

        [OperationDescription(Modules.Exam, "مدیریت اعتراضات آزمون")]
        ManageObjections = 476,

        [OperationDescription(Modules.Exam, "ارسال بازخورد به اعتراض")]
        CreateExamObjectionFeedBack = 477,

        [OperationDescription(Modules.Exam, "خودآزمایی")]
        SelfExam = 478,

        [OperationDescription(Modules.Survey, "نمایش نظرسنجی های جاری من")]
        DisplayMyCurrentSurveys = 479,

        [OperationDescription(Modules.Practice, "آوردن تکلیف")]
        ImportPractice = 480,

        [OperationDescription(Modules.Practice, "آوردن تالار گفتگو")]
        ImportForum = 481,

        [OperationDescription(Modules.Gamification, "مدیریت تنظیمات گیمیفیکیشن")]
        ManageComponents = 482,

        [OperationDescription(Modules.Gamification, "ویرایش تنظیمات گیمیفیکیشن")]
        UpdateComponentPoint = 483,

        [OperationDescription(Modules.Gamification, "مدیریت نفرات برتر")]
        ManageTopPoints = 484,

        [OperationDescription(Modules.Gamification, "مشاهده نفرات برتر")]
        DisplayTopPoints = 485,

        [OperationDescription(Modules.LMS, "مشاهده کارتابل")]
        DisplayCartableActivities = 486,

        [OperationDescription(Modules.Skyroom, "مدیریت تنظیمات اسکای روم")]
        ManageSkyroomSetting = 487,

        [OperationDescription(Modules.LMS, "ورود اطلاعات از طریق فایل اکسل جام")]
        EnterDataByJamExcel = 488,

        /// <summary>
        /// Widget entries 489 to 496 are all LMS-tagged. Their names differ from the older
        /// module-tagged widgets, such as DisplayExamWidget (187) or DisplaySkyroomWidget (393), so
        /// both sets of values exist side by side.
        /// </summary>
        [OperationDescription(Modules.LMS, "ویجت آزمون ها")]
        ExamsWidget = 489,
        [OperationDescription(Modules.LMS, "ویجت کلاس های مجازی")]
        VirtualClassWidget = 490,
        [OperationDescription(Modules.LMS, "ویجت تالارهای گفتگو")]
        TopicWidget = 491,
        [OperationDescription(Modules.LMS, "ویجت تمرین")]
        PracticesWidget = 492,
        [OperationDescription(Modules.LMS, "ویجت پروژه ها")]
        ProjectWidget = 493,
        [OperationDescription(Modules.LMS, "ویجت نظر سنجی")]
        SurveyWidget = 494,
        [OperationDescription(Modules.LMS, "ویجت اتاق ها")]
        SkeyRoomWidget = 495,
        [OperationDescription(Modules.LMS, "ویجت گواهینامه ها")]
        CertificateWidget = 496,
        [OperationDescription(Modules.LMS, "ریست نمره درس")]
        ResetPresentedLessonScore = 497,
        [OperationDescription(Modules.Survey, "مشاهده نتایج کلی نظرسنجی")]
        SurveyTotalResult = 498,
        [OperationDescription(Modules.Survey, "مشاهده نتایج کاربران")]
        SurveyUserResult = 499,
        [OperationDescription(Modules.Survey, "ویجت دروس ارائه شده")]
        PresentedLessonWidget = 500,
        [OperationDescription(Modules.Survey, "ارسال پیام به استاد")]
        SendMessageToTeacher = 501,
        [OperationDescription(Modules.Survey, "ارسال پیام به استاد")]
        CreateMeetingDirect = 502,

        [OperationDescription(Modules.LMS, "مشاهده گواهینامه")]
        DisplayCertification = 503,

        /// <summary>
        /// CreateSectionDetailMeetingByExcel (504) is VirtualClass-tagged, matching
        /// CreateSectionDetailMeeting (97). Other nearby entries switch tags from one value to the
        /// next.
        /// </summary>
        [OperationDescription(Modules.VirtualClass, "ایجاد جلسه کلاس مجازی توسط فایل اکسل")]
        CreateSectionDetailMeetingByExcel = 504,
        [OperationDescription(Modules.LMS, "ویزارد ایجاد و ارائه درس")]
        CreateWizardLesson = 505,
        [OperationDescription(Modules.Exam, "محاسبه نمره آزمون")]
        CalculateExamScore = 506,
        [OperationDescription(Modules.Exam, "مشاهده گزارش کلی آزمون در درس")]
        GeneralReportLesson = 507,
        [OperationDescription(Modules.Exam, "مشاهده گزارش آزمون در درس")]
        ReportLesson = 508,
        [OperationDescription(Modules.Project, "ریست پروژه")]
        ResetProject = 509,
        [OperationDescription(Modules.LMS, "مدیریت تنظیمات ورود و ثبت نام")]
        ManageLoginRegisterSetting = 510,
        [OperationDescription(Modules.LMS, "مشاهده پروفایل نمایشی")]
        ViewDisplayProfile = 511,
        [OperationDescription(Modules.Exam, "مشاهده تاریخچه نمره آزمون")]
        ViewExamScoreHistoryReport = 512,
        [OperationDescription(Modules.LMS, "ویرایش قالب گواهینامه")]
        UpdateCertificateTemplate = 513,
        /// <summary>
        /// The Citra tag covers 514, 515 and 517 to 534. Value 516 in the middle is the
        /// Video-tagged DeleteAttachmentVideo, so the Citra set is not one unbroken range.
        /// </summary>
        [OperationDescription(Modules.Citra, "ایجاد اتاق سیترا")]
        CreateCitra = 514,

        [OperationDescription(Modules.Citra, "مدیریت کاربران اتاق سیترا")]
        ManagementCitraUser = 515,
        [OperationDescription(Modules.Video, "حذف ویدئو")]
        DeleteAttachmentVideo = 516,
        //Citra
        [OperationDescription(Modules.Citra, "ویرایش اتاق سیترا")]
        UpdateCitra = 517,

        [OperationDescription(Modules.Citra, "مشاهده اتاق های سیترا درس")]
        ManageCitras = 518,

        [OperationDescription(Modules.Citra, "حذف اتاق سیترا")]
        DeleteCitra = 519,

        [OperationDescription(Modules.Citra, "ایجاد جلسه سیترا")]
        CreateCitraSession = 520,
        [OperationDescription(Modules.Citra, "ویرایش جلسه سیترا")]
        UpdateCitraSession = 521,

        [OperationDescription(Modules.Citra, "نمایش ویجت سیترا")]
        DisplayCitraWidget = 522,

        [OperationDescription(Modules.Citra, "نمایش سیترا های جاری من")]
        DisplayMyCurrentCitra = 523,

        [OperationDescription(Modules.Citra, "نمایش سیترا های گذشته من")]
        DisplayMyPastCitras = 524,

        [OperationDescription(Modules.Citra, "حذف جلسه سیترا")]
        DeleteCitraSession = 525,

        [OperationDescription(Modules.Citra, "ویرایش تنطیمات سیترا در دپارتمان")]
        UpdateDepartmentCitra = 526,

        /// <summary>
        /// The Citra attendance and report entries, 527 to 534, parallel the VirtualClass and LMS
        /// report entries at 124, 125 and 372 to 376, but are distinct values under their own tag.
        /// </summary>
        [OperationDescription(Modules.Citra, "لیست حضور غیاب سیترا")]
        CitraAttendanceAbsenceList = 527,

        [OperationDescription(Modules.Citra, "نمایش سیترا های گذشته")]
        DisplayPastCitra = 528,

        [OperationDescription(Modules.Citra, "نمایش سیترا های جاری")]
        DisplayCurrentCitra = 529,

        [OperationDescription(Modules.Citra, "اتاق های ضبط شده سیترا")]
        CitraRecordedReport = 530,

        [OperationDescription(Modules.Citra, "گزارشات سیترا")]
        CitraReports = 531,
        [OperationDescription(Modules.Citra, "خروجی اکسل گزارش از محاسبه مدت زمان حضور در سیترا")]
        CitraPresenceTimeCalculateUsersReportExportExcel = 532,

        [OperationDescription(Modules.Citra, "گزارش مدت زمان حضور در سیترا")]
        CitraPresenceTimeCalculateUsersReport = 533,
        [OperationDescription(Modules.Citra, "گزارش حضور غیاب سیترا")]
        CitraAttendanceReport = 534,

        /// <summary>
        /// DeleteContent (535) is the only member with the Content tag. Its create, update and
        /// detail siblings are LMS entries at 260 to 262.
        /// </summary>
        [OperationDescription(Modules.Content, "حذف محتوا")]
        DeleteContent = 535,
        /// <summary>
        /// This is the highest value, 536. The trailing comma after it is legal C#, so a new entry
        /// can be added below without editing this line. Giving a new entry a number above 536
        /// keeps declaration order and numeric order the same.
        /// </summary>
        [OperationDescription(Modules.Skyroom, "حذف جلسه اسکای روم")]
        DeleteSkyroomSession = 536,
    }
}
