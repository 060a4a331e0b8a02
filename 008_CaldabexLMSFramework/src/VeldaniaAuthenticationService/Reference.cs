/*
 * A WCF client for a remote login check: AuthenticationServiceClient answers Login by handing the
 * call to the channel ClientBase opens, so callers get the service's boolean or the channel's
 * exception.
 */
namespace Caldabex.LMS.Framework.VeldaniaAuthenticationService {
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VeldaniaAuthenticationService.IAuthenticationService")]
    public interface IAuthenticationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthenticationService/Login", ReplyAction="http://tempuri.org/IAuthenticationService/LoginResponse")]
        bool Login(string userName, string password, int loginType);
    }
    
    public enum AuthenticationStatus {
        Success,
        Failed
    }
    
    public class AuthenticationServiceClient : System.ServiceModel.ClientBase<IAuthenticationService>, IAuthenticationService {
        
        /// <summary>
        /// The parameterless ClientBase constructor takes its endpoint from the client
        /// configuration entry named by the contract's ConfigurationName.
        /// </summary>
        public AuthenticationServiceClient() {
        }
        
        public bool Login(string userName, string password, int loginType) {
            return base.Channel.Login(userName, password, loginType);
        }
    }
}
