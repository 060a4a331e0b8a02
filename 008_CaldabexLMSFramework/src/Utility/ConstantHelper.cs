/*
 * Holds fixed strings that the framework looks up by name: configuration keys, cache keys, queue
 * names, relative service paths, and patterns with {0} for string.Format. Most are const, so their
 * text is copied into each assembly that uses them, and a change needs those assemblies rebuilt.
 */
namespace Caldabex.LMS.Framework.Utility
{
    /// <summary>
    /// ثابتها
    /// </summary>
    public static class ConstantHelper
    {
        /// <summary>
        /// کش سطح برنامه برای روش های فوق مانند ردیس استفاده شود
        /// </summary>
        public const string DistributedCacheEnabledConfig = "DistributedCacheEnabled";
        public const string IsSingleBranchConfig = "IsSingleBranch";
        public const string RedisCacheServerAddressConfig = "RedisCacheServerAddress";
        public const string RedisInstallationCachekey = "InstallationCachekey";
        public const string UseRedis = "UseRedis";
        public const string QueueHostNameConfig = "QueueHostName";
        public const string QueuePortConfig = "QueuePort";
        public const string QueueUserNameConfig = "QueueUserName";
        public const string QueuePasswordConfig = "QueuePassword";
        public const string IsErrorLog = "IsErrorLog";
        public const string IsActivityLog = "IsActivityLog";



        /// <summary>
        /// برای شعبه انتخاب شده توسط دانش پذیر
        /// </summary>
        public const string CurentBranchNameStudent = "CurentBranchNameStudent";
        public const string CurentBranchNameAdmin = "CurentBranchNameAdmin";

        /// <summary>
        /// The stored key text is CarrentBranch, not the field name, so code that matches this
        /// entry must use the constant rather than retype the text.
        /// </summary>
        public const string CurrentBranchCacheKey = "CarrentBranch";

        /// <summary>
        /// These are relative paths that start with a slash, so a base address must be put in front
        /// of them before a request.
        /// </summary>
        public const string CdnFileSizesUrl = "/FileSizes/FileSizesService.svc";
        public const string CdnUnzipUrl = "/Scorms/ScormService.svc";
        public const string RegexUserNameDescription = "RegexUserNameDescription";

        /// <summary>
        /// This is declared static rather than const, so it is read at runtime, is not copied into
        /// calling assemblies and can be reassigned.
        /// </summary>
        public static string RegexPasswordDescriptionResourceKey = "RegexPasswordDescriptionResourceKey";

        /// <summary>
        /// Queue names: whatever writes to a queue and whatever reads from it must use the same
        /// string.
        /// </summary>
        public const string QueueActivityLog = "ActivityLog";
        public const string QueueErrorLog = "ErrorLog";
        public const string QueueSmsSend = "Sms";
        public const string QueueExecuteCommand = "Command";
        /// <summary>
        /// This is a pattern for string.Format; for example, branch 5 gives Setting:BranchId:5.
        /// </summary>
        public const string QueueClearCacheSettingKey = "Setting:BranchId:{0}";
        public const string ExcuteJob = "ExcuteJob";

        public const string Notification = "Notification";
        public const string IncorrectPasswordCheckCaptcha = "IncorrectPasswordCheckCaptcha";


        public const string FullAccessKey = "FullAccess";
        public const string DisableLog = "DisableLog";


        /// <summary>
        /// The pattern has one slot; an argument of Users gives Grid-Users.
        /// </summary>
        public const string GridPageSizeKey = "Grid-{0}";
        public const string MyTehranLoginToken = "MyTehranLoginToken";
        public const string AftaLogin = "AftaLogin";
        public const string CheckIncorrectuserNameBanedIp = "IncorrectuserNameBanedIp";
        public const string TokenBodyRequest = "TokenBodyRequest";
        public const string DonapTicket = "DonapTicket";

        public const string MyGovernmentCode = "MyGovernmentCode";
        public const string MyGovernmentLoginToken = "MyGovernmentLoginToken";

        public const string ViannaContextName = "CaldabexConnection";
        public const string VitaContextName = "LogDbContext";

        /// <summary>
        /// OWIN reads the appSetting with this exact name to decide whether to discover its startup
        /// class automatically.
        /// </summary>
        public const string Owin = "owin:AutomaticAppStartup";
        public const string NewLogin = "NewLogin";
        public const string HighSecurity = "HighSecurity";
        public const string ForgeryActionNames = "ForgeryActionNames";
        public const string OldAntiForgeyTokens = "OldAntiForgeyTokens";
        public const string Integrity = "Integrity";

        public const string SanitizeOutPut = "SanitizeOutPut";
        public const string CheckAgentService = "CheckAgentService";
    }
}
