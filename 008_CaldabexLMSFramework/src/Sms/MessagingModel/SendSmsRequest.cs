using System.Collections.Generic;
using Caldabex.LMS.Framework.Log.Model;
using Caldabex.LMS.Common.Enums;
using EntityType = Caldabex.LMS.Common.Enums.EntityType;

namespace Caldabex.LMS.Framework.Sms.MessagingModel
{
    public class SendSmsRequest
    {
        /// <summary>
        /// شعب تحت جست و جو
        /// </summary>
        public int GetBranchId { get; set; }
        /// <summary>
        /// متن پیامک
        /// </summary>
        public string SmsText { get; set; }
        public EntityType EntityType { get; set; }
        public int EntityId { get; set; }
        /// <summary>
        /// شماره مجزا
        /// </summary>
        public List<string> GetNumbers { get; set; } = new List<string>();
        /// <summary>
        /// طی یک درخواست برای همه ارسال شود
        /// </summary>
        public bool SendAll { get; set; }
        
        /// <summary>
        /// ارسال برای اعضایی که منفک هستند
        /// </summary>
        public bool? SendToDeActiveUser { get; set; } = false;
        public ActivityLog ActivityLogModel { get; set; }
    }


}
