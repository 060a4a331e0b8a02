/*
 * Lists the outcome codes that the services set on responses. Numbering starts at 1, so the
 * default value 0 matches no member. Each Description attribute holds the message text for its
 * code.
 */
using System;
using System.ComponentModel;

namespace ARAS.Utility.Enum
{
    public enum EStatusCode
    {
        [Description("عملیات با موفقیت انجام شد")]
        Success = 1,
        [Description("عملیات با شکست مواجه شد")]
        Failed = 2,
        [Description("کاربر مورنظر یافت نشد")]
        NotFound = 3,
        [Description("پسورد معتبر نمی باشد")]
        InvalidPassword = 4,
        [Description("کاربری با این نام وجود دارد")]
        DublicateUser = 5
    }
}
