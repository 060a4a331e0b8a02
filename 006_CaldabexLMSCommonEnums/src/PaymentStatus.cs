using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Service;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// انواع وضعیت پرداخت
    /// </summary>
    public enum PaymentStatus
    {
        /// <summary>
        ///  لغو پرداخت توسط کاربر
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.PaymentCanceled),typeof(ServiceResource))]
        PaymentCanceled = -100,
        
        /// <summary>
        ///  تراكنش با موفقيت انجام گرديد
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheTransactionWasSuccessful), typeof(ServiceResource))]
        TheTransactionWasSuccessful = 0,

        /// <summary>
        /// شماره کارت نامعتبر است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidCardNumber), typeof(ServiceResource))]
        InvalidCardNumber = 11,

        /// <summary>
        /// موجودی کافی نیست 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.NotEnoghInventory), typeof(ServiceResource))]
        NotEnoghInventory = 12,

        /// <summary>
        /// رمز نادرست است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.IncorrectPassword), typeof(ServiceResource))]
        IncorrectPassword = 14,

        /// <summary>
        ///  تعداد درخواست تراکنش بیش از حد مجاز
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TooManyPasswordAttemps), typeof(ServiceResource))]
        TooManyPasswordAttemps = 15,

        /// <summary>
        /// کارت نامعتبر 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidCard), typeof(ServiceResource))]
        InvalidCard = 16,

        /// <summary>
        /// مبلغ برداشت وجه بیش از حد مجاز
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TooManyHarvestTime), typeof(ServiceResource))]
        TooManyHarvestTime = 17,

        /// <summary>
        ///  حسابی که با کارت به آن دسترسی حاصل می کنید (حساب مبدا)تعطیل شده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheUserHaseBeenDiscard), typeof(ServiceResource))]
        TheUserHaseBeenDiscard = 18,

        /// <summary>
        ///  تاریخ انقضای کارت گذشته است 
        /// * کارت شما فعال نیست
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheExpirationCardeExpired), typeof(ServiceResource))]
        TheExpirationCardeExpired = 19,

        /// <summary>
        /// مبلغ برداشت وجه بیش از حد مجاز است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheWithdrawalAmountIsExceeded), typeof(ServiceResource))]
        TheWithdrawalAmountIsExceeded = 112,

        /// <summary>
        /// خطای سوییچ صادر کننده کارت 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.CardIssuerSwitchError), typeof(ServiceResource))]
        CardIssuerSwitchError = 113,

        /// <summary>
        /// پاسخی از صادر کننده کارت دریافت نشد
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.NoResponseFromCardIssuer), typeof(ServiceResource))]
        NoResponseFromCardIssuer = 114,

        /// <summary>
        /// دارنده کارت مجاز به انجام تراکنش نیست
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheCardholderIsNotAllowed), typeof(ServiceResource))]
        TheCardholderIsNotAllowed = 21,

        /// <summary>
        /// شماره پذیرنده نامعتبر است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidAcceptor), typeof(ServiceResource))]
        InvalidAcceptor = 23,

        /// <summary>
        /// خطای امنیتی رخ داده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.ASecurityErrorHasOccurred), typeof(ServiceResource))]
        ASecurityErrorHasOccurred = 24,

        /// <summary>
        /// رمز پذیرنده اشتباه است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidAcceptorCredentials), typeof(ServiceResource))]
        InvalidAcceptorCredentials = 25,

        /// <summary>
        /// امخانپذیر است mount 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidAmount), typeof(ServiceResource))]
        InvalidAmount = 31,

        /// <summary>
        /// پاسخ نامعتبر است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidResponse), typeof(ServiceResource))]
        InvalidResponse = 32,

        /// <summary>
        /// فرمت اطلاعات وارد شده صحیح نمی باشد 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheFormatIncorrect), typeof(ServiceResource))]
        TheFormatIncorrect = 33,

        /// <summary>
        /// حساب نامعتبر است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidAccount), typeof(ServiceResource))]
        InvalidAccount = 34,

        /// <summary>
        /// خطای سیستمی 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.SystemError), typeof(ServiceResource))]
        SystemError = 35,

        /// <summary>
        /// تاریخ تراکنش نادرست است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidDate), typeof(ServiceResource))]
        InvalidDate = 41,

        /// <summary>
        /// شماره درخواست تکراری است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.RequestNumberIsDuplicate), typeof(ServiceResource))]
        RequestNumberIsDuplicate = 42,

        /// <summary>
        /// تراکنش مالی مرجع موجود نیست 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TransactionSaleNotFound), typeof(ServiceResource))]
        TransactionSaleNotFound = 43,

        /// <summary>
        /// قبلا درخواست تائید تراکنش داده شده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.VerifyHasAlreadyBeenRequested), typeof(ServiceResource))]
        VerifyHasAlreadyBeenRequested = 44,

        /// <summary>
        /// درخواست تائید تراکنش یافت نشد
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.CouldNotFindVerfiyRequest), typeof(ServiceResource))]
        CouldNotFindVerfiyRequest = 45,

        /// <summary>
        /// درخواست تسویه تراکنش داده شده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.HasBeenSettleTransaction), typeof(ServiceResource))]
        HasBeenSettleTransaction = 46,

        /// <summary>
        /// تسویه تراکنش انجام نشده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.SettleTransactionNotDone), typeof(ServiceResource))]
        SettleTransactionNotDone = 47,

        /// <summary>
        /// تراکنش تسویه یافت نشد 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.SettleTransactionNotFound), typeof(ServiceResource))]
        SettleTransactionNotFound = 48,

        /// <summary>
        /// تراکنش قبلا برگشت خورده است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.ItHasBeenAReverseTransaction), typeof(ServiceResource))]
        ItHasBeenAReverseTransaction = 49,

        /// <summary>
        /// تراکنش مرجع برگشت پیدا نشده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.RefundTransactionNotFound), typeof(ServiceResource))]
        RefundTransactionNotFound = 412,

        /// <summary>
        /// شناسه قبض نادرست است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidBillID), typeof(ServiceResource))]
        InvalidBillID = 413,

        /// <summary>
        /// شناسه پرداخت نادرست است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidPaymentID), typeof(ServiceResource))]
        InvalidPaymentID = 414,

        /// <summary>
        /// سازمان صادر کننده قبض
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvoiceExporter), typeof(ServiceResource))]
        InvoiceExporter = 415,

        /// <summary>
        /// جلسه به پایان رسیده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheMeetingIsOver), typeof(ServiceResource))]
        TheMeetingIsOver = 416,

        /// <summary>
        /// خطای ثبت اطلاعات
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.ErrorRegisteringInformation), typeof(ServiceResource))]
        ErrorRegisteringInformation = 417,

        /// <summary>
        /// شناسه پرداخت کننده نادرست است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidPayerID), typeof(ServiceResource))]
        InvalidPayerID = 418,

        /// <summary>
        /// مشکلی در روند ارسال اطلاعات مشتری به بانک رخ داده است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.DifficultiesCustomerInformation), typeof(ServiceResource))]
        DifficultiesCustomerInformation = 419,

        /// <summary>
        /// تعداد دفعات ثبت اطلاعات کارت در مدت زمان مشخص شده بیش از حد مجاز است
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.ExceededDataEntryLimit), typeof(ServiceResource))]
        ExceededDataEntryLimit = 421,

        /// <summary>
        /// IP نامعتبر است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidIp), typeof(ServiceResource))]
        InvalidIP = 51,

        /// <summary>
        /// تراکنش تکراری است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.TheTransactionIsADuplicate), typeof(ServiceResource))]
        TheTransactionIsADuplicate = 54,

        /// <summary>
        /// پرداخت مرجع موجود نیست
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.ReferenceRransactionAvailable), typeof(ServiceResource))]
        ReferenceRransactionAvailable = 55,

        /// <summary>
        /// تراکنش نامعتبر است 
        /// </summary>
        [LocalizedDescription(nameof(ServiceResource.InvalidTransaction), typeof(ServiceResource))]
        InvalidTransaction = 61,

        /// 5001
        [LocalizedDescription(nameof(ServiceResource.ConnectToHubPayment), typeof(ServiceResource))]
        ConnectToHubPayment = 5001
    }
}
