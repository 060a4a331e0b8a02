/*
 * Lists the result codes a BaseMessage carries; each member's DescriptionAttribute holds its
 * default Persian text for the user. No member sets a number, so values run from 0 in declaration
 * order, AccessDenied 0 to ActiveUserLimitIsReached 67, and inserting, removing or reordering a
 * member renumbers every member after it wherever the number is stored, compared or sent. Several
 * members share one text, so the text alone does not identify the code.
 */
using System.ComponentModel;

namespace Framework.Enums;

/// <summary>
/// Result of an operation; the description is its default message text.
/// </summary>
public enum EBaseMessageStatusCode
{
    /// <summary>
    /// As the first member, AccessDenied is 0 and so also default(EBaseMessageStatusCode): a
    /// BaseMessage whose StatusCode is never assigned reads as AccessDenied.
    /// </summary>
    [Description("شما به این بخش دسترسی ندارید")]
    AccessDenied,
    [Description("درخواست نامعتبر است")]
    Active_BadRequest,
    [Description("انتقال فایل انجام نشد")]
    Active_CanNotTransferFile,
    [Description("فایل یافت نشد")]
    Active_NotFoundFile,
    /// <summary>
    /// BAD_REQUEST (4) has the same text, "the request is invalid", as Active_BadRequest (1) and
    /// InvalidRequest (22); only the code tells them apart.
    /// </summary>
    [Description("درخواست نامعتبر است")]
    BAD_REQUEST,
    [Description("ظرفیت تکمیل شده است")]
    CapacityIsFull,
    [Description("کد امنیتی نادرست است")]
    CaptchaInvalid,
    [Description("تغییر رمز عبور")]
    ChangePassword,
    [Description("تایید ثبت نام در سامانه")]
    ConfirmStudentRegistrationInSystem,
    [Description("ارتباط برقرار نشد")]
    ConnectionLost,
    /// <summary>
    /// DefaultSuccess (10) shares the text "the operation was completed successfully" with
    /// OPERLAY_SUCCESS (32), OperationSuccess (34), OperationSuccessful (35), Success (46) and
    /// Successfull (47); the enum carries no success flag, as BaseMessage.Success is its own
    /// property.
    /// </summary>
    [Description("عملیات با موفقیت انجام شد")]
    DefaultSuccess,
    [Description("این اطلاعات قبلا ثبت شده است")]
    DuplicatedRecord,
    [Description("ایمیل یافت شد")]
    EmailIsExist,
    [Description("ایمیل یافت نشد")]
    EmailIsNotExist,
    [Description("خطایی رخ داد")]
    Error,
    [Description("خطا در بررسی نام کاربری و رمز عبور")]
    ErrorWhileCheckingUsernameAndPassword,
    [Description("خطا در انتقال فایل")]
    FtpException,
    [Description("تنظیمات تهران من کامل نیست")]
    InCompleteSettingMyTehran,
    [Description("اطلاعات کاربر کامل نیست")]
    IncompleteInformation,
    [Description("اطلاعات نادرست است")]
    IncorectInformation,
    [Description("اطلاعات ورود نامعتبر است")]
    InvalidCredential,
    [Description("تنظیمات لازم تعریف نشده است")]
    InvalidDefinition,
    [Description("درخواست نامعتبر است")]
    InvalidRequest,
    /// <summary>
    /// LOGIN_FAIL (23) reports a failed sign-in, while the next member, Login (24), asks the user
    /// to sign in.
    /// </summary>
    [Description("ورود ناموفق بود")]
    LOGIN_FAIL,
    [Description("لطفا وارد سامانه شوید")]
    Login,
    [Description("جلسه هنوز شروع نشده است")]
    MeetingNotStarted,
    [Description("خطا در پرداخت بانک ملت")]
    MellatPaymentError,
    [Description("لطفا اطلاعات خود را تکمیل کنید")]
    MissingInformation,
    [Description("ورود با دولت من فعال نیست")]
    MyGovIsNotActive,
    [Description("یافت نشد")]
    NOT_FOUND,
    [Description("داده ای یافت نشد")]
    NoData,
    [Description("پارامتری ارسال نشده است")]
    NoParameter,
    [Description("عملیات با موفقیت انجام شد")]
    OPERLAY_SUCCESS,
    [Description("عملیات با شکست مواجه شد")]
    OperationFailed,
    [Description("عملیات با موفقیت انجام شد")]
    OperationSuccess,
    [Description("عملیات با موفقیت انجام شد")]
    OperationSuccessful,
    [Description("عملیات ناموفق بود")]
    OperationUnsuccessful,
    [Description("پیش نیازهای دوره گذرانده نشده است")]
    PrerequisiteNotPassed,
    [Description("پارامتر دریافتی خالی است")]
    ReceivedParameterIsEmpty,
    [Description("این اطلاعات در حال استفاده است")]
    RecordIsInUse,
    [Description("رکورد یافت نشد")]
    RecordNotFound,
    [Description("ثبت نام غیرفعال است")]
    RegistrationButtonActiveStatusIsInActive,
    [Description("درخواست یافت نشد")]
    RequestNotFound,
    [Description("جلسه به این درس تعلق ندارد")]
    SectionDetailMeetingIdButNotPresentedLessonId,
    [Description("اتاق اسکای روم یافت نشد")]
    SkyroomRoomNameNotFound,
    [Description("کاربر اسکای روم یافت نشد")]
    SkyroomUserNotFound,
    [Description("عملیات با موفقیت انجام شد")]
    Success,
    [Description("عملیات با موفقیت انجام شد")]
    Successfull,
    /// <summary>
    /// SystemException (48) and UnknownException (52) carry texts of their own, a system error and
    /// an unknown error, distinct from the general Error (14).
    /// </summary>
    [Description("خطای سیستمی رخ داد")]
    SystemException,
    [Description("جلسه به پایان رسیده است")]
    TheMeetingIsOver,
    [Description("زمان پاسخ به پایان رسید")]
    TimeOut,
    [Description("خطا در تراکنش")]
    TransactionError,
    [Description("خطای ناشناخته رخ داد")]
    UnknownException,
    [Description("کاربر در فهرست سیاه است")]
    UserIsInBlackList,
    [Description("حساب کاربری تایید نشده است")]
    UserNotConfirmed,
    [Description("نام کاربری یا رمز عبور نادرست است")]
    UsernameOrPasswordIncorect,
    // Answers of the account and user services (login rules, password and registration checks).
    [Description("حساب کاربری قفل شده است")]
    UserIsLocked,
    [Description("حساب کاربری غیرفعال است")]
    UserIsNotActive,
    [Description("رمز عبور منقضی شده است")]
    PasswordIsExpired,
    [Description("رمز عبور معتبر نیست")]
    PasswordIsNotValid,
    [Description("نام کاربری معتبر نیست")]
    UsernameIsNotValid,
    [Description("رمز عبور و تکرار آن یکسان نیست")]
    PasswordAndConfirmPasswordAreNotEqual,
    [Description("رمز عبور فعلی نادرست است")]
    OldPasswordIsIncorect,
    [Description("کد یکبار مصرف ارسال شد")]
    OtpCodeIsSent,
    [Description("کد یکبار مصرف نادرست است")]
    OtpCodeIsInvalid,
    [Description("کد یکبار مصرف منقضی شده است")]
    OtpCodeIsExpired,
    [Description("لینک تغییر رمز عبور نامعتبر یا منقضی شده است")]
    IdentityCodeIsExpired,
    /// <summary>
    /// ActiveUserLimitIsReached (67) is last; appending after it is the only change that keeps
    /// every existing number.
    /// </summary>
    [Description("تعداد کاربران فعال به سقف مجاز رسیده است")]
    ActiveUserLimitIsReached,
}
