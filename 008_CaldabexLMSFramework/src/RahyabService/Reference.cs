namespace Caldabex.LMS.Framework.RahyabService {
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void GetRemainCreditCompletedEventHandler(object sender, GetRemainCreditCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void IsBlackListCompletedEventHandler(object sender, IsBlackListCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void SendSMS_Batch_NormalCompletedEventHandler(object sender, SendSMS_Batch_NormalCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void SendSMS_LikeToLikeCompletedEventHandler(object sender, SendSMS_LikeToLikeCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void SendSMS_LikeToLike_FullCompletedEventHandler(object sender, SendSMS_LikeToLike_FullCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void SendSMS_LikeToLike_MulteSenderNumberCompletedEventHandler(object sender, SendSMS_LikeToLike_MulteSenderNumberCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void SendSMS_SingleCompletedEventHandler(object sender, SendSMS_SingleCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void SingleStatusSMSCompletedEventHandler(object sender, SingleStatusSMSCompletedEventArgs e);

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
        public delegate void StatusSMSCompletedEventHandler(object sender, StatusSMSCompletedEventArgs e);
}
