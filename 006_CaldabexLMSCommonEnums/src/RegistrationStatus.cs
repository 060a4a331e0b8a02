namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// نوع ثبت نام
    /// </summary>
    public enum RegistrationStatus
    {
        /// <summary>
        /// ثبت نام خودکار
        /// </summary>
        AutoRegister = 0b00000001,

        /// <summary>
        /// ثبت نام پس از تائید ادمین
        /// </summary>
        RegisteredAfterValidateByAdmin = 0b00000010,

        /// <summary>
        /// ثبت نام پس از ارسال لینک فعال سازی
        /// </summary>
        RegisteredAfterSendActivationEmailLink = 0b00000100,
    }
}
