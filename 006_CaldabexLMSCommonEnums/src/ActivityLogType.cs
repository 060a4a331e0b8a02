/*
 * Defines the fixed set of activity kinds (sign-ins and sign-outs, edits, deletions, reports,
 * answers, setting changes and similar events) as integer codes, each paired with a Persian
 * display label in a System.ComponentModel.Description attribute. Some members also carry a Delete
 * marker attribute, which code can detect by reflection on the member's field. Every member has an
 * explicit number, so the number identifies a kind, not its position. The regions only group
 * members for editing; numbers are not contiguous and do not follow declaration order, so code
 * must never rely on ranges or ordinal positions.
 */
namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// No base type is given, so the underlying type is int, with values from 1 up to 383 and many
    /// gaps. No member has the value 0, so default(ActivityLogType), a fresh array element or an
    /// unset field holds 0. Enum.IsDefined returns false for it and ToString returns "0", so code
    /// that reads a kind from outside should check it before use.
    /// </summary>
    public enum ActivityLogType
    {
        #region حسابهای کاربری    
        /// <summary>
        /// Labels are read at run time through reflection, typically with GetField on the member
        /// name and then GetCustomAttribute&lt;DescriptionAttribute&gt;(). For a number with no
        /// member, Enum.GetName returns null, so a label helper needs a guard before it looks up
        /// the field.
        /// </summary>
        [System.ComponentModel.Description("ورود موفق به حساب کاربری")]
        EnterAccount = 1,

        [System.ComponentModel.Description("خروج از حساب کاربری")]
        ExitAccount = 2,

        /// <summary>
        /// Failed sign-ins are not grouped by number. This code is 3, InactiveUserFailedLogin is
        /// 295 and ErrorEnterVirtualClass is 260, so a filter for failures must list each code
        /// explicitly instead of testing a numeric range.
        /// </summary>
        [System.ComponentModel.Description("ورود نا موفق, نام کاربری یا رمز عبور اشتباه است")]
        ErrorEnterAccount = 3,

        [System.ComponentModel.Description("ویرایش کاربر")]
        UpdateAccount = 4,

        [System.ComponentModel.Description("افزودن کاربر")]
        AddUser = 5,

        /// <summary>
        /// The member has two attributes: the label and the Delete marker. By C# attribute naming,
        /// [Delete] resolves to a type named Delete or DeleteAttribute that is visible from this
        /// namespace. By default Enum.Parse matches names by exact case, so "DeleteUser" does not
        /// parse to this member, which is spelled Deleteuser; parsing it needs ignoreCase or the
        /// exact spelling.
        /// </summary>
        [System.ComponentModel.Description("حذف کاربر")]
        [Delete]
        Deleteuser = 6,

        /// <summary>
        /// No member has the value 7. The cast (ActivityLogType)7 still compiles and runs, but
        /// Enum.IsDefined returns false and ToString gives "7", so the gap is an undefined value,
        /// not a hidden member.
        /// </summary>
        [System.ComponentModel.Description("بازنشانی رمز عبور توسط ادمین")]
        ResetPassword = 8,

        /// <summary>
        /// Enum.GetValues sorts by numeric value, not by declaration. A list built from it
        /// therefore places this member (28) directly after DeleteUserThisDepatment (27), and well
        /// away from ResetPassword (8), which is declared just above it.
        /// </summary>
        [System.ComponentModel.Description("تغییر رمز عبور توسط دانشجو")]
        ChangePasswordByStudent = 28,

        [System.ComponentModel.Description("بازیابی رمز عبور")]
        RecoverPassword = 29,

        [System.ComponentModel.Description("تغیر وضعیت کاربر")]
        UpdateUserStatus = 219,

        /// <summary>
        /// OpenPage (221) and PageNoAccess (222) are adjacent numbers for an allowed page view and
        /// a denied page view. They are the only page-access kinds declared here.
        /// </summary>
        [System.ComponentModel.Description("باز کردن صفحه")]
        OpenPage = 221,

        [System.ComponentModel.Description("عدم دسترسی به صفحه")]
        PageNoAccess = 222,

        /// <summary>
        /// Forced sign-outs use scattered numbers: 238 to 242 here, 302 to 304 in the last region
        /// and ChangeAgent at 363, apart from the plain ExitAccount at 2. Code that counts every
        /// kind of sign-out must list all of these codes.
        /// </summary>
        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل تغییر آی پی")]
        ExitAccountChangeIp = 238,

        /// <summary>
        /// Labels are used exactly as written. This one and several others end with spaces, and at
        /// least one begins with a space. Those spaces appear in any displayed text and in any
        /// string comparison against a label.
        /// </summary>
        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل غیر فعال شدن توسط مدیر سیستم ")]
        ExitAccountDisableUser = 239,

        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل اتمام نشست توسط مدیر سیستم  ")]
        ExitAccountEndSessionByAdmin = 240,

        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل ورود همزمان  ")]
        ExitAccountConcurrentSessions = 241,

        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل تغییر کلمه عبور توسط مدیر سیستم  ")]
        ExitAccountChangePassWordByAdmin = 242,

        /// <summary>
        /// The labels separate two events. EndSessionByAdmin (243) is the administrator ending a
        /// session, while ExitAccountEndSessionByAdmin (240) is the sign-out that follows for the
        /// affected user.
        /// </summary>
        [System.ComponentModel.Description("پایان نشست توسط مدیر سیستم")]
        EndSessionByAdmin = 243,

        /// <summary>
        /// This member is declared among the 200-range account codes, yet its value is 156. Its
        /// failure counterpart ErrorEnterVirtualClass is 260 and sits in the reporting region, so
        /// the placement of a member says nothing about its number.
        /// </summary>
        [System.ComponentModel.Description("ورود موفق به کلاس مجازی")]
        EnterVirtualClass = 156,

        [System.ComponentModel.Description("ورود ناموفق کاربر غیرفعال")]
        InactiveUserFailedLogin = 295,

        /// <summary>
        /// Each external sign-in route has its own code, separate from EnterAccount = 1: 245, 298,
        /// 299, 306, 354, 365, 382 and 383. LoginByToken (362) and LoginByAdminPanel (364) are two
        /// further entry kinds. A tally of successful sign-ins has to include every one of these
        /// codes.
        /// </summary>
        [System.ComponentModel.Description("ورود به حساب کاربری از طریق سما")]
        EnterAccountByVeldania = 245,

        [System.ComponentModel.Description("ورود به حساب کاربری از طریق پارسو")]
        EnterAccountByParso = 298,

        [System.ComponentModel.Description("ورود به حساب کاربری از طریق تهران من")]
        EnterAccountByMyTehran = 299,

        [System.ComponentModel.Description("ورود به حساب کاربری از طریق اکتیو دایرکتوری")]
        EnterAccountByActiveDirectory = 306,

        [System.ComponentModel.Description("عدم اتصال به Addobe")]
        NotConnectToAdobe = 186,

        [System.ComponentModel.Description("ویرایش شخصی سازی متن ")]
        UpdateResource = 188,

        [System.ComponentModel.Description("افزودن گروه کاربران توسط ادمین ")]
        AddUserGroup = 194,

        [System.ComponentModel.Description("ویرایش گروه کاربران توسط ادمین ")]
        UpdateUserGroup = 195,

        /// <summary>
        /// Group deletion (196) and member removal (198) carry the Delete marker, while group
        /// creation (194), group update (195) and adding members (197) do not. The marker is set
        /// per member.
        /// </summary>
        [System.ComponentModel.Description("حذف گروه کاربران توسط ادمین ")]
        [Delete]
        DeleteUserGroup = 196,

        [System.ComponentModel.Description("افزودن اعضا به گروه کاربران ")]
        AddMembersToUserGrop = 197,

        [System.ComponentModel.Description("حذف عضو از گروه کاربران ")]
        [Delete]
        DeleteUserGroupMember = 198,

        /// <summary>
        /// LockuserDelete (201) is marked as a deletion, and its counterpart AddLockuser (202)
        /// follows it directly. Here the removal code comes before the adding code.
        /// </summary>
        [System.ComponentModel.Description("حذف لاک کاربر")]
        [Delete]
        LockuserDelete = 201,

        [System.ComponentModel.Description(" لاک کاربر")]
        AddLockuser = 202,

        [System.ComponentModel.Description("ثبت نام  توسط دانشجو")]
        StudentRegister = 204,

        [System.ComponentModel.Description("افزودن کاربر با فایل اکسل")]
        InsertUserByExel = 205,

        [System.ComponentModel.Description("ویرایش کاربر از طریق فایل اکسل")]
        UpdateUserByExel = 206,

        /// <summary>
        /// These three report kinds are declared as 210, 208, 209. Sorting by value puts
        /// PresentedlessonUserReport first, unlike the order shown here.
        /// </summary>
        [System.ComponentModel.Description("گزارش  کاربران سیستم")]
        SystemUsersReport = 210,

        [System.ComponentModel.Description("گزارش نقش کاربران درس")]
        PresentedlessonUserReport = 208,

        [System.ComponentModel.Description("گزارش  نمره کاربران درس")]
        PresentedLessonScoreReport = 209,

        [System.ComponentModel.Description("تغییر وضعیت پیام به خوانده شده")]
        MessageAsRead = 53,

        [System.ComponentModel.Description("تغییر وضعیت پیام به خوانده نشده")]
        MessageAsUnRead = 54,

        /// <summary>
        /// DeleteMessage has no Delete marker, although neighbouring removals such as
        /// DeleteUserThisDepatment do. Code that finds deletions by that attribute will not include
        /// this code, because the marker, not the name, decides.
        /// </summary>
        [System.ComponentModel.Description("حذف پیام")]
        DeleteMessage = 343,

        [System.ComponentModel.Description("آرشیو پیام")]
        MessageArchive = 55,

        [System.ComponentModel.Description("پاسخ به پیام")]
        MessageAwnser = 56,

        [System.ComponentModel.Description("ارسال به پیام")]
        SendMessage = 77,

        /// <summary>
        /// The department codes are 25, 254, 26 and 27. Adding a department uses 254, far from the
        /// rest, so a department filter must list the codes instead of taking 25 to 27.
        /// </summary>
        [System.ComponentModel.Description("تغییر نام دپارتمان")]
        ChangeTitleDeparteman = 25,

        [System.ComponentModel.Description("افزودن دپاتمان")]
        AddDepartment = 254,

        [System.ComponentModel.Description("افزودن کاربر به دپارتمان")]
        AdduserToDepatment = 26,

        [System.ComponentModel.Description("حذف کاربر از دپارتمان")]
        [Delete]
        DeleteUserThisDepatment = 27,
        #endregion

        #region گروه کاربری
        /// <summary>
        /// Several triples use consecutive numbers, but the position of the deletion varies. For
        /// roles it is Add 10, Delete 11, Update 12. For operations it is Add 13, Update 14, Delete
        /// 15. For role assignments it is 16, 17 and then Delete at 18. No offset from the Add code
        /// reliably gives the Delete code.
        /// </summary>
        [System.ComponentModel.Description("افزودن نقش")]
        AddRole = 10,

        [System.ComponentModel.Description("حذف نقش")]
        [Delete]
        DeleteRol = 11,

        [System.ComponentModel.Description("ویرایش نقش")]
        UpdateRole = 12,

        [System.ComponentModel.Description("افزودن دسترسی")]
        AddOperation = 13,

        [System.ComponentModel.Description("ویرایش دسترسی")]
        UpdateOperation = 14,

        [System.ComponentModel.Description("حذف دسترسی")]
        [Delete]
        DeleteOperation = 15,

        [System.ComponentModel.Description("افزودن نقش به کاربر")]
        AddRoleUser = 16,

        [System.ComponentModel.Description("ویرایش نقش  کاربر")]
        UpdateRoleUser = 17,

        [System.ComponentModel.Description("حذف نقش  کاربر")]
        [Delete]
        DeleteRoleUser = 18,

        /// <summary>
        /// Announcements use 50 to 52 in Add, Update, Delete order. ClosedAnnouncement (317),
        /// declared in a later region, records a different event on an announcement.
        /// </summary>
        [System.ComponentModel.Description("افزودن اعلانات")]
        AddAnnouncement = 50,

        [System.ComponentModel.Description("ویرایش اعلانات")]
        UpdateAnnouncement = 51,

        [System.ComponentModel.Description("حذف اعلانات")]
        [Delete]
        DeleteAnnouncement = 52,

        /// <summary>
        /// These are the Add, Update and Delete codes (78 to 80) for the take-course mode. The act
        /// of taking a course and the change of its status are separate codes, 336 and 337,
        /// declared in a later region.
        /// </summary>
        [System.ComponentModel.Description("افزودن حالت اخذ")]
        AddTakeCourse = 78,

        [System.ComponentModel.Description("ویرایش حالت اخذ")]
        UpdateTakeCourse = 79,

        [System.ComponentModel.Description("حذف حالت اخذ")]
        [Delete]
        DeleteTakeCourse = 80,

        /// <summary>
        /// Terms (19 to 21) and categories (22 to 24) follow the Add, Update, Delete pattern in
        /// numeric order. Both deletions carry the marker.
        /// </summary>
        [System.ComponentModel.Description("افزودن  ترم")]
        AddTerm = 19,

        [System.ComponentModel.Description("ویرایش  ترم")]
        UpdateTerm = 20,

        [System.ComponentModel.Description("حذف ترم")]
        [Delete]
        DeleteTerm = 21,

        [System.ComponentModel.Description("افزودن  دسته بندی")]
        AddCategory = 22,

        [System.ComponentModel.Description("ویرایش  دسته بندی")]
        UpdateCategory = 23,

        [System.ComponentModel.Description("حذف دسته بندی")]
        [Delete]
        DeleteCategory = 24,

        /// <summary>
        /// Question groupings take 98 to 100 and questions take 101 to 103, each in Add, Update,
        /// Delete order. Bulk import of questions from Excel is a separate code, 220, in the
        /// reporting region.
        /// </summary>
        [System.ComponentModel.Description("افزودن گروه بندی سوالات")]
        AddExamStructure = 98,

        [System.ComponentModel.Description("ویرایش گروه بندی سوالات")]
        UpdateExamStructure = 99,

        [System.ComponentModel.Description("حذف گروه بندی سوالات")]
        [Delete]
        DeleteExamStructure = 100,

        [System.ComponentModel.Description("افزودن  سوال")]
        AddQuestion = 101,

        [System.ComponentModel.Description("ویرایش  سوال")]
        UpdateQuestion = 102,

        [System.ComponentModel.Description("حذف  سوال")]
        [Delete]
        DeleteQuestion = 103,

        /// <summary>
        /// Two different exam endings exist: 187 when the exam time runs out and 150 (EndOfExam)
        /// when the student chooses to finish. A query for finished attempts needs both codes.
        /// </summary>
        [System.ComponentModel.Description("زمان پایان آزمون تمام شده")]
        EndOfTimeExam = 187,

        /// <summary>
        /// These codes cover adding, updating and renaming (122 to 124) and include no removal. The
        /// removal from a section, DeleteScorm, is 135 and is declared in the virtual-collaboration
        /// region.
        /// </summary>
        [System.ComponentModel.Description("افزودن اسکورم")]
        AddScorm = 122,

        [System.ComponentModel.Description("ویرایش اسکورم")]
        UpdateScorm = 123,

        [System.ComponentModel.Description("تغییر نام اسکورم")]
        ChangeNameScorm = 124,

        [System.ComponentModel.Description("افزودن درس")]
        AddLesson = 66,

        [System.ComponentModel.Description("ویرایش درس")]
        UpdateLesson = 67,

        [System.ComponentModel.Description("حذف درس")]
        [Delete]
        DeleteLesson = 68,

        [System.ComponentModel.Description("ویرایش اطلاعات مدیریت  فایل های قابل بارگذاری")]
        UpdateAttachmentMimeTypeValidation = 235,

        [System.ComponentModel.Description("افزودن پسوند فایل در بخش  مدیریت  پسوند فایل")]
        AddMimeType = 236,

        [System.ComponentModel.Description("حذف پسوند فایل در  بخش مدیریت  پسوند فایل")]
        [Delete]
        DeleteMimeType = 237,

        /// <summary>
        /// This member carries the Delete marker even though its label describes feedback on
        /// practice answers. The similar ProjectAnswerFeedBack (335) has no marker, so marker-based
        /// handling treats the two differently.
        /// </summary>
        [System.ComponentModel.Description("بازخورد پاسخ های تمرین")]
        [Delete]
        PracticeAnswerFeedBack = 177,

        /// <summary>
        /// Sections of an offered lesson use 81 to 83, but renaming a section is 119 and is
        /// declared in another region. A complete set of section edits spans both places.
        /// </summary>
        [System.ComponentModel.Description("افزودن بخش به درس ارائه شده")]
        AddSectionToPresentedLesson = 81,

        [System.ComponentModel.Description("ویرایش بخش در درس ارائه شده")]
        UpdateSectionToPresentedLesson = 82,

        [System.ComponentModel.Description("حذف بخش از درس ارائه شده")]
        [Delete]
        DeleteSectionToPresentedLesson = 83,

        [System.ComponentModel.Description("افزودن  فعالیت متفرقه  ")]
        AddPresentedLessonActivity = 107,

        [System.ComponentModel.Description("ویرایش  فعالیت متفرقه")]
        UpdatePresentedLessonActivity = 108,

        [System.ComponentModel.Description("حذف   فعالیت متفرقه")]
        [Delete]
        DeletedPresentedLessonActivity = 109,

        [System.ComponentModel.Description("افزودن درس ارائه شده")]
        AddPresentedLesson = 69,

        [System.ComponentModel.Description("ویرایش درس ارائه شده")]
        UpdatePresentedLesson = 70,

        [System.ComponentModel.Description("حذف درس ارائه شده")]
        [Delete]
        DeletePresentedLesson = 71,

        [System.ComponentModel.Description("رایگان کردن / غیر رایگان کردن")]
        FreeSectionDetails = 114,

        [System.ComponentModel.Description("افزودن امتیاز به بخش در مسیر یادگیری")]
        SectionDetailUpdatePoint = 157,

        /// <summary>
        /// Score-weight edits are spread over several numbers. Exam is 158, practice
        /// (UpdateSectionDetailPoint) 159, survey 160, topic 161, meeting 162, content 163,
        /// attachment file 164 and this block's last member 165. Later kinds add 294 and 315.
        /// </summary>
        [System.ComponentModel.Description("ویرایش بارم نمره    کلاس مجازی")]
        UpdateSectionDetailMeetingScoreWeight = 162,

        [System.ComponentModel.Description("ویرایش بارم نمره  محتوا")]
        UpdateContentScoreWeight = 163,

        [System.ComponentModel.Description("ویرایش بارم نمره  فایل ویدئویی")]
        UpdateAttachmentFileScoreWeight = 164,

        [System.ComponentModel.Description("ویرایش بارم نمره اسکورم")]
        UpdateScormScoreWeight = 165,

        /// <summary>
        /// Administrator score overrides for exam, practice answer and topic use the consecutive
        /// codes 190 to 192. The member names are spelled Chnage, and Enum.Parse must match that
        /// spelling exactly.
        /// </summary>
        [System.ComponentModel.Description("تغییر نمره آزمون توسط ادمین ")]
        ChnageExamScoreByAdmin = 190,

        [System.ComponentModel.Description("تغییر نمره تکلیف توسط ادمین ")]
        ChnagePracticeAnswerScore = 191,

        [System.ComponentModel.Description("تغییر نمره بحث تالار گفتگو توسط ادمین ")]
        ChnageTopicScore = 192,

        /// <summary>
        /// Exam kinds are 57 to 65 in one run. Quick update (274) and auto-exam update (275) were
        /// placed later, so updates of an exam appear under three codes: 60, 274 and 275.
        /// </summary>
        [System.ComponentModel.Description("افزودن آزمون عادی")]
        AddExam = 57,

        [System.ComponentModel.Description("افزودن آزمون خودکار")]
        AddAutoExam = 58,

        [System.ComponentModel.Description("حذف آزمون")]
        [Delete]
        DeletExam = 59,

        [System.ComponentModel.Description("ویرایش آزمون")]
        UpdateExam = 60,

        [System.ComponentModel.Description("ویرایش سریع آزمون")]
        UpdateFastExam = 274,

        [System.ComponentModel.Description("ویرایش آزمون خودکار")]
        UpdateAutoExam = 275,

        [System.ComponentModel.Description("دریافت پرینت از آزمون ")]
        PirintExam = 61,

        [System.ComponentModel.Description("دریافت گزارش کلی  از آزمون")]
        GeneralReportExam = 62,

        [System.ComponentModel.Description("دریافت گزارش   از آزمون")]
        ReportExam = 63,

        [System.ComponentModel.Description("دانلود پاسخنامه")]
        DownloadAnswerSheetExam = 64,

        [System.ComponentModel.Description("ریست آزمون")]
        ResetExam = 65,

        [System.ComponentModel.Description("ویرایش بارم نمره آزمون")]
        UpdateExamScoreWeight = 158,

        [System.ComponentModel.Description("افزودن  فایل ویدئویی به بخش در درس ارائه شده   ")]
        AddVideoFile = 115,

        [System.ComponentModel.Description("ویرایش   فایل ویدئویی در بخش در درس ارائه شده   ")]
        UpdateVideoFile = 116,

        [System.ComponentModel.Description("تغییر نام   فایل ویدئویی در بخش در درس ارائه شده   ")]
        ChangeNameVideoFile = 117,

        [System.ComponentModel.Description("حذف   فایل ویدئویی از بخش در درس ارائه شده   ")]
        [Delete]
        DeleteVideoFile = 118,

        /// <summary>
        /// Removing a lesson from a department (73) and removing users from a lesson (75) have no
        /// Delete marker, even though their labels describe removals. Only marked members are found
        /// by attribute-based checks.
        /// </summary>
        [System.ComponentModel.Description(" افزودن درس ارائه شده به دپارتمان")]
        AddPresentedLessonToDepartment = 72,

        [System.ComponentModel.Description(" حذف درس ارائه شده از دپارتمان")]
        DeletePresentedLessonToDepartment = 73,

        [System.ComponentModel.Description("افزودن کاربر به درس ارائه شده")]
        AddUsersToPresentedLesson = 74,

        [System.ComponentModel.Description("حذف کاربر از درس ارائه شده")]
        DeleteUsersPresentedLesson = 75,

        [System.ComponentModel.Description("ویرایش نقش کاربر در درس ارائه شده")]
        ChangeRoleUsersPresentedLesson = 76,

        /// <summary>
        /// The name begins UpdatepresentedLessonStatus with a lowercase p after Update. A
        /// case-sensitive parse of the name must use that exact spelling.
        /// </summary>
        [System.ComponentModel.Description("(ارائه /عدم ارائه)وضعیت درس ارائه شده ")]
        UpdatepresentedLessonStatus = 305,

        [System.ComponentModel.Description("افزودن کاربر از سایر درس ها")]
        AddUsersToPresentedLessonFromOtherPresentedLesson = 252,

        [System.ComponentModel.Description("افزودن سوال از یک درس به درس دیگر")]
        AddQuestionsToPresentedLessonFromOtherPresentedLesson = 265,

        [System.ComponentModel.Description("افزودن درس از طریق فایل اکسل")]
        AddLessonByExcelFile = 233,

        [System.ComponentModel.Description("افزودن درس ارائه شده از طریق فایل اکسل")]
        AddPresentedLessonByExcelFile = 234,

        /// <summary>
        /// The session restrictions by browser (223 to 225), by IP address (226 to 228) and by time
        /// (229 to 231) each run Add, Update, Delete in order. The three deletions carry the
        /// marker.
        /// </summary>
        [System.ComponentModel.Description("افزودن  محدودیت بر اساس مرورگر")]
        AddSessionAgentRestriction = 223,

        [System.ComponentModel.Description("ویرایش  محدودیت بر اساس مرورگر")]
        UpdateSessionAgentRestriction = 224,

        [System.ComponentModel.Description("حذف  محدودیت بر اساس مرورگر")]
        [Delete]
        DeleteSessionAgentRestriction = 225,

        [System.ComponentModel.Description("افزودن  محدودیت بر اساس آی پی آدرس")]
        AddSessionIpRestriction = 226,

        [System.ComponentModel.Description("ویرایش  محدودیت بر اساس آی پی آدرس")]
        UpdateSessionIpRestriction = 227,

        [System.ComponentModel.Description("حذف  محدودیت بر اساس آی پی آدرس")]
        [Delete]
        DeleteSessionIpRestriction = 228,

        [System.ComponentModel.Description("افزودن  محدودیت بر اساس زمان")]
        AddSessionTimeRestriction = 229,

        [System.ComponentModel.Description("ویرایش  محدودیت بر اساس زمان")]
        UpdateSessionTimeRestriction = 230,

        [System.ComponentModel.Description("حذف  محدودیت بر اساس زمان")]
        [Delete]
        DeleteSessionTimeRestriction = 231,

        [System.ComponentModel.Description("مشاهده پاسخ تمرین")]
        SeenPracticeAnswer = 179,

        [System.ComponentModel.Description("وارد شدن به تمرین")]
        EnterPractice = 174,

        /// <summary>
        /// The label describes resetting practice answers, and the member carries the Delete
        /// marker. Such a reset is therefore grouped with deletions in any marker-based handling.
        /// </summary>
        [System.ComponentModel.Description("ریست کردن پاسخ تمرین")]
        [Delete]
        DeletePracticeAnswers = 176,

        [System.ComponentModel.Description("افزودن فایل به تمرین")]
        AddAttachmentPractice = 266,

        [System.ComponentModel.Description("حذف فایل از تمرین")]
        [Delete]
        DeleteAttachmentPractice = 267,

        [System.ComponentModel.Description("دانلود فایل در تمرین")]
        DownloadAttachmentPractice = 268,

        [System.ComponentModel.Description("افزودن فایل به سوال ")]
        AddAttachmentQuestion = 269,

        [System.ComponentModel.Description("حذف فایل از سوال ")]
        [Delete]
        DeleteAttachmentQuestion = 270,

        [System.ComponentModel.Description("دانلود فایل در آزمون")]
        DownloadAttachmentExam = 271,

        [System.ComponentModel.Description("افزودن فایل در آزمون توسط دانشجو")]
        AddAttachmentToExamByStudent = 272,

        [System.ComponentModel.Description("حذف فایل در آزمون توسط دانشجو")]
        [Delete]
        DeleteAttachmentToExamByStudent = 273,

        /// <summary>
        /// Practice assignment in a section is split between regions. Add is 131 in the
        /// virtual-collaboration region; update 132, rename 133 and delete 137 are here. The
        /// numbers 134 to 136 belong to other section items.
        /// </summary>
        [System.ComponentModel.Description("ویرایش  تکلیف در بخش در درس ارائه شده")]
        UpdatePracticeAssign = 132,

        [System.ComponentModel.Description("تغییرنام  تکلیف در بخش در درس ارائه شده")]
        ChangeNamePracticeAssign = 133,

        [System.ComponentModel.Description("حذف تکلیف از بخش در درس ارائه شده")]
        [Delete]
        DeletePracticeAssign = 137,
        #endregion

        #region تنظیمات
        /// <summary>
        /// The settings codes 30 to 43 are consecutive and each stands for one settings page. The
        /// later settings pages take scattered numbers: 203, 212 to 218, 246, 338, 357 and 368.
        /// </summary>
        [System.ComponentModel.Description("تنظیمات ظاهری")]
        UpdateAppearanceSettings = 30,

        [System.ComponentModel.Description("تنظیمات ایمیل")]
        EmailSettings = 31,

        [System.ComponentModel.Description(" تنظیمات ADOBE CONNECT")]
        SettingADobeConnect = 32,

        [System.ComponentModel.Description("پاک کردن حافظه موقت")]
        ClearCash = 33,

        [System.ComponentModel.Description("تنظیمات سیستم")]
        SystemSetting = 34,

        [System.ComponentModel.Description("تنظیمات  ثبت نام")]
        RegisterSetting = 35,

        [System.ComponentModel.Description("تنظیمات ورود")]
        LoginSetting = 36,

        [System.ComponentModel.Description("تنظیمات بازیابی رمز عبور")]
        RecoveryPassWordSetting = 37,

        [System.ComponentModel.Description("تنظیمات OPENID")]
        OpenIdSetting = 38,

        [System.ComponentModel.Description("تنظیمات شرایط")]
        AreConditionsSetting = 39,

        [System.ComponentModel.Description("تنظیمات قوانین")]
        RulesSetting = 40,

        [System.ComponentModel.Description("مدیریت صفحه جانبی  درباره ما")]
        extrapageAboutUsSetting = 41,

        [System.ComponentModel.Description("مدیریت صفحه جانبی   تماس با ما")]
        extrapageContactUsSetting = 42,

        [System.ComponentModel.Description("مدیریت پاورقی")]
        extrapageFooterSetting = 43,
        /// <summary>
        /// This member follows 43 directly in the source but has the value 357, so the block is not
        /// one numeric run.
        /// </summary>
        [System.ComponentModel.Description("مدیریت صفحه جانبی صفحه اصلی(همه دروس)")]
        extrapageMainPageAllCources = 357,

        [System.ComponentModel.Description("تنظیمات اکتیو دایرکتوری")]
        ActiveDirectorySetting = 212,

        /// <summary>
        /// The codes 213 to 217 record changes to individual fields of one SMS panel's settings,
        /// and 218 records the choice of default panel. Together they form one consecutive run of
        /// six.
        /// </summary>
        [System.ComponentModel.Description("نام کاربری در رهیاب")]
        RahyabUserNameSetting = 213,

        [System.ComponentModel.Description("کلمه عبور در رهیاب")]
        RahyabPasswordSetting = 214,

        [System.ComponentModel.Description("شماره ارسال کننده در رهیاب")]
        RahyabShortNumberSetting = 215,

        [System.ComponentModel.Description("آیی پی در رهیاب")]
        RahyabIPSendSetting = 216,

        [System.ComponentModel.Description("نام شرکت در رهیاب")]
        RahyabCompanyNameSetting = 217,

        [System.ComponentModel.Description("پنل اس ام اس پیش فرض")]
        DefaultSmsProviderSetting = 218,

        [System.ComponentModel.Description("اجرای مجدد patch")]
        ReRunpatch = 232,

        [System.ComponentModel.Description("تنظیمات امنیتی")]
        SecuritySettings = 246,

        [System.ComponentModel.Description(" تنظیمات CDN")]
        CdnSetting = 203,
        #endregion

        #region گزارش گیری
        /// <summary>
        /// Payment and score report views use 44 to 47. Excel exports of other reports take
        /// scattered codes such as 244, 248, 261, 263 and 366.
        /// </summary>
        [System.ComponentModel.Description("گزارش گیری از پرداخت های سیستم ")]
        PaymentReportSystem = 44,

        [System.ComponentModel.Description("گزارش گیری از پرداخت های  مربوط به درس ")]
        LessonPaymentReport = 45,

        [System.ComponentModel.Description("گزارش گیری از پرداخت های   شخص ")]
        PaymentReportsUser = 46,

        [System.ComponentModel.Description("گزارش گیری از  نمره آزمون ")]
        ExamScoreReport = 47,

        [System.ComponentModel.Description("خروجی اکسل از نمرات درس ارائه شده")]
        PresentedLessonWorkBookExportExel = 244,

        [System.ComponentModel.Description("خروجی اکسل از حضور غیاب کلاس مجازی")]
        ExportExcelVirtualClassMeeting = 248,

        /// <summary>
        /// Both Excel-based role changes carry the Delete marker: this removal (249) and the insert
        /// that follows (250). Marker-based handling therefore treats the insert as a deletion too.
        /// </summary>
        [System.ComponentModel.Description("حذف نقش  کاربر از طریق فایل اکسل حذف و اضافه")]
        [Delete]
        DeleteUserRoleByAddAndDeleteByExcelFile = 249,

        [System.ComponentModel.Description("افزودن نقش  کاربر از طریق فایل اکسل حذف و اضافه")]
        [Delete]
        InsertUserRoleByAddAndDeleteByExcelFile = 250,

        [System.ComponentModel.Description("ویرایش توضیحات درس")]
        UpdatePresentedLessonDescription = 253,

        [System.ComponentModel.Description("بروز رسانی اطلاعات کلاس مجازی گروه آموزشی")]
        UpdateDepartmentVc = 255,

        [System.ComponentModel.Description("افزودن ساعت به برنامه هفتگی دپارتمان")]
        AddDepartmentCalendar = 256,

        [System.ComponentModel.Description("بروز رسانی  برنامه هفتگی دپارتمان")]
        UpdateDepartmentCalendar = 257,

        /// <summary>
        /// Removing a department calendar (258) has no Delete marker, while its Add (256) and
        /// Update (257) neighbours follow the usual order.
        /// </summary>
        [System.ComponentModel.Description("حذف برنامه هفتگی دپارتمان")]
        DeleteDepartmentCalendar = 258,

        [System.ComponentModel.Description("ویرایش درس های برنامه هفتگی ")]
        UpdatePresentedLessonCalendars = 259,

        [System.ComponentModel.Description("ورود نا موفق  به کلاس مجازی")]
        ErrorEnterVirtualClass = 260,

        [System.ComponentModel.Description("خروجی اکسل از  گزارش کلاس مجازی های ضبط شده  ")]
        RecordingVirtualClasssExportExcel = 261,

        [System.ComponentModel.Description("دانلود تمامی پاسخنامه های آزمون")]
        AllDownloadAnswerSheetExam = 262,

        [System.ComponentModel.Description("خروجی اکسل از گزارش کلی آزمون")]
        ExamGeneralReportExportExcel = 263,

        [System.ComponentModel.Description("حذف کلاس ضبط شده")]
        [Delete]
        DeleteVirtualClassRecording = 264,

        [System.ComponentModel.Description("گزارش دروس ارائه شده دوره")]
        TermPresentedLessonsReport = 207,

        [System.ComponentModel.Description("گزارش کارنامه پایان دوره")]
        UserTermScoreBook = 211,

        [System.ComponentModel.Description("افزودن سوال از طریق فایل اکسل")]
        AddQuestionByExcelFile = 220,
        #endregion

        #region همکاری مجازی    
        /// <summary>
        /// Meeting groups (84 to 86) and meetings (87 to 89) follow Add, Update, Delete with marked
        /// deletions. Adding and removing users (90, 91) form a pair, and the removal is unmarked.
        /// </summary>
        [System.ComponentModel.Description("افزودن گروه به کلاس مجازی")]
        AddMeetingGroupToVirtualClass = 84,

        [System.ComponentModel.Description("تغییر نام گروه کلاس مجازی")]
        UpdateNameMeetingGroupInVirtualClass = 85,

        [System.ComponentModel.Description("حذف گروه در کلاس مجازی ")]
        [Delete]
        DeleteMeetingGroupInVirtualClass = 86,

        [System.ComponentModel.Description("افزودن   کلاس مجازی")]
        AddMeetingVirtualClass = 87,

        [System.ComponentModel.Description("ویرایش   کلاس مجازی")]
        UpdateMeetingVirtualClass = 88,

        [System.ComponentModel.Description("حذف   کلاس مجازی ")]
        [Delete]
        DeleteMeetingVirtualClass = 89,

        [System.ComponentModel.Description("افزودن  کاربر به  کلاس مجازی")]
        AddUserMeetingVirtualClass = 90,

        [System.ComponentModel.Description("حذف  کاربر از  کلاس مجازی")]
        DeleteUserUserMeetingVirtualClass = 91,

        [System.ComponentModel.Description("افزودن  بحث تالار گفتگو")]
        AddTopic = 92,

        [System.ComponentModel.Description("ویرایش  بحث تالار گفتگو")]
        UpdateTopic = 93,

        [System.ComponentModel.Description("حذف  بحث ا ز تالار گفتگو")]
        [Delete]
        DeleteTopic = 94,

        [System.ComponentModel.Description("افزودن تکلیف")]
        AddPractice = 95,

        [System.ComponentModel.Description("ویرایش تکلیف")]
        UpdatePractice = 96,

        [System.ComponentModel.Description("حذف  تکلیف")]
        [Delete]
        DeletePractice = 97,

        /// <summary>
        /// Content items use 110 to 113, with rename at 112 and the marked delete at 113. These
        /// numbers come before the rename of a section at 119.
        /// </summary>
        [System.ComponentModel.Description("افزودن  محتوا به بخش در درس ارائه شده   ")]
        AddContent = 110,

        [System.ComponentModel.Description("ویرایش  محتوا در بخش در درس ارائه شده   ")]
        UpdateContent = 111,

        [System.ComponentModel.Description("تغییر نام  محتوا در بخش در درس ارائه شده   ")]
        ChangeNameContent = 112,

        [System.ComponentModel.Description("حذف  محتوا از بخش در درس ارائه شده ")]
        [Delete]
        DeleteContent = 113,

        [System.ComponentModel.Description("تغییر نام بخش در درس ارائه شده")]
        ChangeNameSectionToPresentedLesson = 119,

        [System.ComponentModel.Description("افزودن بحث تالار گفتگو به بخش در درس ارائه شده")]
        AddTopicAssign = 120,

        [System.ComponentModel.Description("ویرایش بحث تالار گفتگو  در بخش در درس ارائه شده")]
        UpdateTopicAssign = 121,

        /// <summary>
        /// Exam assignment uses 125 to 127 here, but its delete is 136, a few lines below. Survey
        /// assignment follows the same split: 128 to 130 here and delete at 139.
        /// </summary>
        [System.ComponentModel.Description("افزودن آزمون به بخش در درس ارائه شده")]
        AddExamAssign = 125,

        [System.ComponentModel.Description("ویرایش آزمون در بخش در درس ارائه شده")]
        UpdateExamAssig = 126,

        [System.ComponentModel.Description("تغییر نام آزمون در بخش در درس ارائه شده")]
        ChangeNameExamAssig = 127,

        [System.ComponentModel.Description("افزودن نظر سنجی به بخش در درس ارائه شده")]
        AddSurveyAssign = 128,

        [System.ComponentModel.Description("ویرایش نظر سنجی در بخش در درس ارائه شده")]
        UpdateSurveyAssign = 129,

        [System.ComponentModel.Description("تغییرنام نظر سنجی در بخش در درس ارائه شده")]
        ChangeNameSurveyAssign = 130,

        [System.ComponentModel.Description("افزودن تکلیف  به بخش در درس ارائه شده")]
        AddPracticeAssign = 131,

        [System.ComponentModel.Description("تغییرنام  بحث تالار گفتگو در بخش در درس ارائه شده")]
        ChangeNameTopicAssign = 134,

        [System.ComponentModel.Description("حذف اسکورم از بخش در درس ارائه شده")]
        [Delete]
        DeleteScorm = 135,

        [System.ComponentModel.Description("حذف آزمون از بخش در درس ارائه شده")]
        [Delete]
        DeleteExamAssign = 136,

        [System.ComponentModel.Description("حذف تالار گفتگو از بخش در درس ارائه شده")]
        [Delete]
        DeletTopicAssign = 138,

        [System.ComponentModel.Description("حذف  نظر سنجی از بخش در درس ارائه شده")]
        [Delete]
        DeletSurveyAssign = 139,

        [System.ComponentModel.Description("افزودن کلاس مجازی به بخش در درس ارائه شده")]
        AddSectionDetailMeeting = 140,

        [System.ComponentModel.Description("ویرایش کلاس مجازی در بخش در درس ارائه شده")]
        UpdateSectionDetailMeeting = 141,

        [System.ComponentModel.Description("تغییر نام کلاس مجازی در بخش در درس ارائه شده")]
        ChangeNameSectionDetailMeeting = 142,

        [System.ComponentModel.Description("حذف   کلاس مجازی از بخش در درس ارائه شده")]
        [Delete]
        DeletSectionDetailMeeting = 143,

        /// <summary>
        /// The visibility toggle takes 144. No member uses 145, so the next student action below
        /// starts at 146.
        /// </summary>
        [System.ComponentModel.Description(" فعال / غیر فعال ")]
        SectionDetailVisibility = 144,

        [System.ComponentModel.Description("بروز رسانی اطلاعات کاربری توسط دانشجو")]
        StudentUpdateAccount = 146,

        [System.ComponentModel.Description("وارد  شدن به  آزمون")]
        StudentEnterExam = 147,

        /// <summary>
        /// Student answer codes are 148 (multiple choice) and 149 (single choice). Their removals
        /// are 151 and 152, both marked, and the update of a single-choice answer is 292 in a later
        /// region.
        /// </summary>
        [System.ComponentModel.Description("پاسخ به آزمون چند جوابی")]
        StudentMultipleChoiceAnswer = 148,

        [System.ComponentModel.Description("پاسخ به آزمون تک جوابی")]
        StudentSingelChoiceAnswer = 149,

        [System.ComponentModel.Description("دانشجو گزینه پایان آزمون را زد")]
        EndOfExam = 150,

        [System.ComponentModel.Description("حذف پاسخ از آزمون چند جوابی")]
        [Delete]
        DeleteStudentMultipleChoiceAnswer = 151,

        [System.ComponentModel.Description("حذف به آزمون تک جوابی")]
        [Delete]
        DeleteStudentSingelChoiceAnswer = 152,

        [System.ComponentModel.Description("پاسخ به تکلیف توسط دانشجو")]
        StudentAddPracticeAnswer = 153,

        [System.ComponentModel.Description("ویرایش پاسخ   تکلیف توسط دانشجو")]
        StudentUpdatePracticeAnswer = 154,

        [System.ComponentModel.Description("پاسخ به تالار گفتگو")]
        AddToforumPost = 155,

        [System.ComponentModel.Description("ویرایش بارم نمره تکلیف")]
        UpdateSectionDetailPoint = 159,

        [System.ComponentModel.Description("ویرایش بارم نمره  نظر سنجی")]
        UpdateSurveyScoreWeight = 160,

        [System.ComponentModel.Description("ویرایش بارم نمره   تالار گفتگو")]
        UpdateTopicScoreWeight = 161,

        /// <summary>
        /// The like (166) and its withdrawal (167) are a pair, and the withdrawal is unmarked even
        /// though the label describes removing the like.
        /// </summary>
        [System.ComponentModel.Description("پسندیدن پاسخ تالار گفتگو")]
        LikePost = 166,

        [System.ComponentModel.Description("پسندیدن خودرا از  پاسخ تالار گفنگو حذف کرد")]
        DeleteLikePost = 167,

        [System.ComponentModel.Description("تائید فعالیت پاسخ درج شده در تالار گفتگو")]
        VerifyPostActivity = 168,

        [System.ComponentModel.Description("عدم تائید فعالیت پاسخ درج شده در تالار گفتگو")]
        DenyPostActivity = 169,

        [System.ComponentModel.Description(" تائید جهت نمایش  پاسخ درج شده در تالار گفتگو")]
        VerifyPostDisplay = 170,

        [System.ComponentModel.Description("عدم تائید جهت نمایش  پاسخ درج شده در تالار گفتگو")]
        DenyPostDisplay = 171,

        /// <summary>
        /// The descriptive-answer codes 276 and 278 are not adjacent. The number between them, 277,
        /// is a room-creation code in the next region.
        /// </summary>
        [System.ComponentModel.Description("پاسخ جدید به سوال تشریحی")]
        CreateDescriptiveAnswer = 276,

        [System.ComponentModel.Description("ویرایش سوال تشریحی")]
        UpdateDescriptiveAnswer = 278,

        [System.ComponentModel.Description("نمره دهی به افراد بدون نمره")]
        UpdateExamScore = 279,

        /// <summary>
        /// Question navigation uses 285 and 286. The next number, 287, starts the room-session
        /// codes in the next region.
        /// </summary>
        [System.ComponentModel.Description("مشاهده سوال در آزمون با کلیک بر روی سوال بعدی")]
        NextQuestion = 285,

        [System.ComponentModel.Description("مشاهده سوال در آزمون با کلیک بر روی سوال قبلی")]
        BeforeQuestion = 286,

        [System.ComponentModel.Description("   حذف  پاسخ درج شده در تالار گفتگو")]
        [Delete]
        DeletePost = 181,

        /// <summary>
        /// Completion events are 182 (video), 183 (content) and 184 for the packaged content kind,
        /// plus 316 in a later region. A count of completions must include all four.
        /// </summary>
        [System.ComponentModel.Description("تکمیل ویدئو در درس ارائه شده ")]
        SetFullVideo = 182,

        [System.ComponentModel.Description("تکمیل محتوا در درس ارائه شده")]
        SetFullContent = 183,

        [System.ComponentModel.Description("تکمیل اسکورم در درس ارائه شده")]
        SetFullScorm = 184,

        [System.ComponentModel.Description("افزودن نظر سنجی")]
        AddSurvey = 104,

        [System.ComponentModel.Description("ویرایش   نظر سنجی")]
        UpdateSurvey = 105,

        [System.ComponentModel.Description("حذف   نظر سنجی")]
        [Delete]
        DeleteSurvey = 106,

        [System.ComponentModel.Description("ویرایش  نمره پاسخ های تمرین")]
        UpdateScoePracticeAnswer = 199,

        [System.ComponentModel.Description("پاسخ های منتخب")]
        UpdateIsElected = 200,

        /// <summary>
        /// This settings-page code (185) is declared in the virtual-collaboration region, not with
        /// the other page settings at 41 to 43 and 357.
        /// </summary>
        [System.ComponentModel.Description("مدیریت تقویم آموزشی")]
        extrapageEducationalCalendarSetting = 185,

        [System.ComponentModel.Description("نمره کسب شده در درس ارائه شده")]
        PresentedLessonScore = 189,

        [System.ComponentModel.Description("بازخورد پاسخ های پروژه")]
        ProjectAnswerFeedBack = 335,

        [System.ComponentModel.Description("افزودن پروژه  به بخش در درس ارائه شده")]
        AddProjectAssign = 326,

        [System.ComponentModel.Description("تغییر نام پروژه در بخش درس ارائه شده")]
        ChangeNameProjectAssign = 328,

        [System.ComponentModel.Description("حذف فایل از پروژه")]
        [Delete]
        DeleteAttachmentProject = 329,

        [System.ComponentModel.Description("حذف پاسخ پروژه")]
        [Delete]
        DeleteProjectAnswers = 330,

        [System.ComponentModel.Description("ویرایش نمره پاسخ پروژه")]
        UpdateScoreProjectAnswer = 331,

        [System.ComponentModel.Description("پاسخ به پروژه توسط دانشجو")]
        StudentAddProjectAnswer = 332,

        [System.ComponentModel.Description("ویرایش پاسخ   پروژه توسط دانشجو")]
        StudentUpdateProjectAnswer = 333,

        [System.ComponentModel.Description("آوردن تمرین ")]
        ImportPractice = 350,

        [System.ComponentModel.Description("آوردن تالار ")]
        ImportForum = 351,

        /// <summary>
        /// A successful SMS send is 353 and a failed one is 358. The numbers between them belong to
        /// unrelated kinds, so the two outcomes are not neighbours.
        /// </summary>
        [System.ComponentModel.Description("ارسال پیامک موفق")]
        SendSmsSuccessed = 353,

        [System.ComponentModel.Description("ارسال پیامک ناموفق")]
        SendSmsNotSuccessed = 358,

        [System.ComponentModel.Description("ریست نمره نهائی در درس ارائه شده")]
        ResetPresentedLessonScore = 359,

        [System.ComponentModel.Description("شروع نظرسنجی")]
        StartSurvey = 360,

        [System.ComponentModel.Description("پایان نظر سنجی")]
        EndSurvey = 361,

        [System.ComponentModel.Description("خروجی اکسل از حضور غیاب کلاس مجازی های درس")]
        ExportExcelPresentedLessonVirtualClassMeeting = 366,
        #endregion

        #region آموزش
        /// <summary>
        /// Room codes are 277, 280 to 284, 287 to 291, 293, 294 and 344. They interleave with the
        /// exam-answer and question-navigation codes of the previous region.
        /// </summary>
        [System.ComponentModel.Description("افزودن اتاق")]
        AddSkyroom = 277,

        [System.ComponentModel.Description("افزودن کاربر به اتاق")]
        AddUserToSkyroom = 280,

        [System.ComponentModel.Description("حذف کاربر از اتاق")]
        DeleteUserFromSkyroom = 281,

        [System.ComponentModel.Description("ویرایش نقش کاربران اتاق")]
        UpdateSkyroomUserRole = 282,

        /// <summary>
        /// Room deletion (283) and room-session deletion (290) are unmarked, while the matching
        /// removals in the other room block at 371 and 375 carry the marker.
        /// </summary>
        [System.ComponentModel.Description("حذف اتاق")]
        DeleteSkyroom = 283,

        [System.ComponentModel.Description("ویرایش اتاق")]
        UpdateSkyroom = 284,

        [System.ComponentModel.Description("افزودن جلسه به اتاق")]
        CreateSkyroomSession = 287,

        [System.ComponentModel.Description("ویرایش جلسه اتاق")]
        UpdateSkyroomSession = 288,

        [System.ComponentModel.Description("ویرایش عنوان جلسه اتاق")]
        UpdateSkyroomSessionTitle = 289,

        [System.ComponentModel.Description("حذف جلسه اتاق")]
        DeletSkyroomSession = 290,

        [System.ComponentModel.Description("ویرایش تنظیمات دپارتمان اسکای روم")]
        UpdateDepartmentSkyroom = 291,

        [System.ComponentModel.Description("ویرایش  پاسخ آزمون تک جوابی")]
        StudentUpdateSingelChoiceAnswer = 292,

        [System.ComponentModel.Description("تنظیمات اسکای روم")]
        SkyroomSetting = 293,

        [System.ComponentModel.Description("ویرایش وزن نمره اسکای روم")]
        UpdateSkyroomSessionScoreWeight = 294,

        [System.ComponentModel.Description("ایجاد قالب گواهینامه")]
        CreateCertificateTemplate = 300,

        [System.ComponentModel.Description("حذف قالب گواهینامه")]
        DeleteCertificateTemplate = 301,

        /// <summary>
        /// Certificate templates take 300 for create and 301 for delete, while update is 367. The
        /// delete is unmarked.
        /// </summary>
        [System.ComponentModel.Description("ویرایش قالب گواهینامه")]
        UpdateCertificateTemplate = 367,

        [System.ComponentModel.Description("ایجاد نشان")]
        CreateBadge = 308,

        [System.ComponentModel.Description("ویرایش نشان")]
        UpdateBadge = 309,

        [System.ComponentModel.Description("حذف نشان")]
        DeleteBadge = 310,

        [System.ComponentModel.Description("ایجاد H5P")]
        CreateH5P = 311,

        [System.ComponentModel.Description("حذف H5P")]
        DeleteH5P = 312,

        [System.ComponentModel.Description("ویرایش H5P")]
        UpdateH5P = 313,

        [System.ComponentModel.Description("تغییرنام H5P")]
        ChangeNameH5P = 314,

        [System.ComponentModel.Description("تغییر بارم نمره H5P")]
        UpdateH5PScoreWeight = 315,

        [System.ComponentModel.Description("تکمیل H5P در درس ارائه شده")]
        SetFullH5P = 316,

        /// <summary>
        /// Deletion of an attachment in general (319) is unmarked, while deletion from a topic
        /// (321) directly below carries the marker.
        /// </summary>
        [System.ComponentModel.Description("حذف فایل")]
        DeleteAttachment = 319,

        [System.ComponentModel.Description("افزودن فایل به تالار گتفگو")]
        AddAttachmentTopic = 320,

        [System.ComponentModel.Description("حذف فایل از تالار گتغگو")]
        [Delete]
        DeleteAttachmentTopic = 321,

        /// <summary>
        /// Projects use 322 to 325, with the marked delete at 325. Project assignment takes 326 to
        /// 328 and project answers take 329 to 333, so project events span 322 to 335 without 334.
        /// </summary>
        [System.ComponentModel.Description("افزودن پروژه")]
        AddProject = 322,

        [System.ComponentModel.Description("افزودن فایل به پروژه")]
        AddAttachmentProject = 323,

        [System.ComponentModel.Description("ویرایش پروژه")]
        UpdateProject = 324,

        [System.ComponentModel.Description("حذف پروژه")]
        [Delete]
        DeleteProject = 325,

        [System.ComponentModel.Description("ویرایش پروژه  به بخش در درس ارائه شده")]
        UpdateProjectAssign = 327,

        [System.ComponentModel.Description("اخذ درس")]
        TakeCourse = 336,

        [System.ComponentModel.Description("ویرایش وضعیت اخذ درس")]
        UpdateTakeCourseStatus = 337,

        [System.ComponentModel.Description("تنظیمات او تی پی")]
        OtpSetting = 338,

        [System.ComponentModel.Description("ایجاد سوال متداول")]
        CreateFaq = 339,

        [System.ComponentModel.Description("ویرایش سوال متداول")]
        UpdateFaq = 340,

        [System.ComponentModel.Description("حذف سوال متداول")]
        DeleteFaq = 341,

        /// <summary>
        /// The question-and-answer codes are 342, then 345 to 347 for user questions. FAQ entries
        /// use 339 to 341, and none of these are marked.
        /// </summary>
        [System.ComponentModel.Description("ایجاد پاسخ در پرسش و پاسخ")]
        QuestionAnswer = 342,

        [System.ComponentModel.Description("ویرایش نمره جلسه اسکای روم")]
        UpdateSkyroomSessionScore = 344,

        [System.ComponentModel.Description("ایجاد پرسش در بخش پرسش و پاسخ")]
        AddUserQuestion = 345,

        [System.ComponentModel.Description("ویرایش پرسش در بخش پرسش و پاسخ")]
        UpdateUserQuestion = 346,

        [System.ComponentModel.Description("حذف پرسش در بخش پرسش و پاسخ")]
        DeleteUserQuestion = 347,

        [System.ComponentModel.Description("ایجاد اعتراض به آزمون")]
        AddExamObjection = 348,

        [System.ComponentModel.Description("ایجاد بازخورد اعتراض به آزمون")]
        AddExamObjectionFeedBack = 349,

        /// <summary>
        /// The second room block uses 369 to 381 and marks its room and session deletions, unlike
        /// the first block. Its settings code (368) is outside any region, near the end.
        /// </summary>
        [System.ComponentModel.Description("ایجاد اتاق سیترا")]
        AddCitra = 369,

        [System.ComponentModel.Description("ویرایش اتاق سیترا")]
        UpdateCitra = 370,

        [System.ComponentModel.Description("حذف اتاق سیترا")]
        [Delete]
        DeleteCitra = 371,

        [System.ComponentModel.Description("ایجاد جلسه سیترا")]
        CreateCitraSession = 372,

        [System.ComponentModel.Description("ویرایش جلسه سیترا")]
        UpdateCitraSession = 373,

        [System.ComponentModel.Description("افزودن کاربر به اتاق سیترا")]
        AddUserToCitra = 374,

        [System.ComponentModel.Description("حذف جلسه سیترا")]
        [Delete]
        DeletCitraSession = 375,

        [System.ComponentModel.Description("حذف کاربر از اتاق سیترا")]
        DeleteUserFromCitra = 376,

        [System.ComponentModel.Description("ویرایش نقش کاربر در اتاق سیترا")]
        UpdateCitraUserRole = 377,

        [System.ComponentModel.Description("ویرایش تنظیمات دپارتمان سیترا")]
        UpdateDepartmentCitra = 378,

        [System.ComponentModel.Description("ورود به جلسه سیترا")]
        EnterCitra = 379,

        [System.ComponentModel.Description("خروجی اکسل از گزارش حضور غیاب سیترا")]
        CitraAttendanceReportExportExcel = 381,
        #endregion

        #region ایجنت

        /// <summary>
        /// Members in this region are written without blank lines between them. Spacing does not
        /// affect the values.
        /// </summary>
        [System.ComponentModel.Description("درخواست لینک بازیابی رمز عبور از طریق ایمیل")]
        RequestToRecoverPasswordByEmail = 296,
        /// <summary>
        /// Exam scores can change under three distinct codes: recalculation (297), scoring of
        /// unscored participants (279) and administrator edits (190). Score-history queries need
        /// all three.
        /// </summary>
        [System.ComponentModel.Description("نمره دهی مجدد در آزمون")]
        ReCalculateExanScore = 297,
        /// <summary>
        /// Sign-outs caused by inactivity (302), by closing all browser tabs (303) and by a role
        /// change (304) are consecutive here. They extend the 238 to 242 series.
        /// </summary>
        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل عدم فعالیت")]
        ExpireLoginTimeAccount = 302,
        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل خارج شدن از  تمامی تب های مرورگر")]
        ExitAccountCloseAllTabBrowser = 303,
        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل ویرایش نقش کاربر")]
        ChangeRoleEndSession = 304,
        /// <summary>
        /// Two upload codes exist, UploadFile at 307 and UploadAttachment at 318. Code that counts
        /// uploads must decide whether to include both.
        /// </summary>
        [System.ComponentModel.Description("بارگذاری فایل")]
        UploadFile = 307,
        [System.ComponentModel.Description("بستن اطلاعیه")]
        ClosedAnnouncement = 317,
        [System.ComponentModel.Description("آپلود فایل")]
        UploadAttachment = 318,
        [System.ComponentModel.Description("ورود از طریق مشاهده از دید دانشجو  ")]
        LoginByAdminPanel = 364,

        #endregion

        /// <summary>
        /// The members from here to the end sit outside any region. Their label shows this code
        /// records gamification settings changes despite the member name UpdateComponent.
        /// </summary>
        [System.ComponentModel.Description("ویرایش تنظیمات گیمیفیکیشن")]
        UpdateComponent = 352,

        [System.ComponentModel.Description("ورود به حساب کاربری از طریق جام")]
        EnterAccountByJam = 354,

        [System.ComponentModel.Description("انتقال نمرات به جام")]
        AddScoreTojam = 355,

        [System.ComponentModel.Description("ریست نظرسنجی")]
        ResetSurvey = 356,

        /// <summary>
        /// Token sign-in (362) and the sign-out caused by a browser change (363) are consecutive.
        /// The sign-in counts toward successful logins and the sign-out toward forced sign-outs.
        /// </summary>
        [System.ComponentModel.Description("ورود از طریق توکن یکبار مصرف")]
        LoginByToken = 362,

        [System.ComponentModel.Description("خروج از حساب کاربری به دلیل تغییر مرورگر")]
        ChangeAgent = 363,

        [System.ComponentModel.Description("ورود به حساب کاربری از طریق هماوا ")]
        EnterAccountByMyHamava = 365,

        [System.ComponentModel.Description("تنظیمات سیترا")]
        CitraSetting = 368,

        [System.ComponentModel.Description("خروجی اکسل از گزارش مدت زمان حضور سیترا")]
        CitraExportExcel = 380,

        [System.ComponentModel.Description("خروجی اکسل از لیست حضور غیاب سیترا")]
        CitraPresenceExportExcel = 381,

        [System.ComponentModel.Description("ورود به حساب کاربری از طریق دوناپ")]
        EnterAccountByDonap = 382,

        /// <summary>
        /// This is the highest number in the enum. A new member needs an explicit number that is
        /// not yet taken, because C# does not stop two members from sharing one value.
        /// </summary>
        [System.ComponentModel.Description("ورود به حساب کاربری از طریق دولت من")]
        EnterAccountByMyGovernment = 383,
    }
}
