/*
 * Calls the SMS panel's SOAP service through SoapHttpClientProtocol. The constructor points the
 * client at the configured address. Each send method passes its arguments to Invoke under the
 * operation's name, then copies the returned bool and any ref values out of the result array. The
 * CompletedEventArgs classes hand an error, a cancellation flag and user state to
 * AsyncCompletedEventArgs through internal constructors.
 */
namespace Caldabex.LMS.Framework.RahyabService {
    
    /// <summary>
    /// ASMX client of the SMS panel's web service; the address comes from the setting
    /// Caldabex_LMS_Framework_RahyabService_SendWebService (applicationSettings in the host's config).
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="SendWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class SendWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each instance reads the setting when it is constructed, so changing the configured
        /// address redirects later clients, not existing ones.
        /// </summary>
        public SendWebService() {
            this.Url = global::Caldabex.LMS.Framework.Properties.Settings.Default.Caldabex_LMS_Framework_RahyabService_SendWebService;
        }
        
        /// <summary>
        /// The SOAP action and the request and response namespaces must match the service's
        /// description. Literal, wrapped style sends each parameter as an element inside one
        /// element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendSMS_Single", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendSMS_Single(string serviceId, string serviceToken, string message, string destAddress, string number, string userName, string password, string company, string ipSend, ref string messageResponse) {
            // Invoke matches these values to the parameters of the method it names by position, so
            // their order must follow the signature. Because messageResponse is ref, its incoming
            // value is sent as well.
            object[] results = this.Invoke("SendSMS_Single", new object[] {
                        serviceId, serviceToken, message, destAddress, number, userName, password, company, ipSend, messageResponse});
            // The result array holds the return value first, then each ref parameter in signature
            // order, so messageResponse is at index 1.
            messageResponse = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendSMS_Batch_Normal", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendSMS_Batch_Normal(string serviceId, string serviceToken, string message, string[] destAddress, string number, string userName, string password, string company, ref string[] output, ref string messageResponse) {
            // Sends one message to every number in destAddress; output is ref, so its incoming
            // array is sent too.
            object[] results = this.Invoke("SendSMS_Batch_Normal", new object[] {
                        serviceId, serviceToken, message, destAddress, number, userName, password, company, output, messageResponse});
            // After the return value come the ref parameters in signature order: output at index
            // 1, messageResponse at index 2.
            output = ((string[])(results[1]));
            messageResponse = ((string)(results[2]));
            return ((bool)(results[0]));
        }
    }
    
    public partial class GetRemainCreditCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Being internal, this constructor, like those of the classes below, can be called only
        /// from within this assembly.
        /// </summary>
        internal GetRemainCreditCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class IsBlackListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal IsBlackListCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class SendSMS_Batch_NormalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SendSMS_Batch_NormalCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class SendSMS_LikeToLikeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SendSMS_LikeToLikeCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class SendSMS_LikeToLike_FullCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SendSMS_LikeToLike_FullCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class SendSMS_LikeToLike_MulteSenderNumberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SendSMS_LikeToLike_MulteSenderNumberCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class SendSMS_SingleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SendSMS_SingleCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class SingleStatusSMSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SingleStatusSMSCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class StatusSMSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal StatusSMSCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
