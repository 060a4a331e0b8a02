/*
 * Wraps calls to a remote user service, one endpoint per method. Each method builds an HttpHelper
 * for its path under the base address, stamps the provider's system type and branch onto the
 * payload, and posts it. It returns what PostRequest yields, typed as that endpoint's response
 * class. The constructor fixes the address, system type and branch for every later call, so one
 * instance serves one branch and system type.
 */
using Caldabex.LMS.Framework.Aras.Response;
using Caldabex.LMS.Framework.Helper;
using Caldabex.LMS.Framework.Aras.Request;

using UserLoginResponse = Caldabex.LMS.Framework.Aras.Response.ArasLoginResponse;


namespace Caldabex.LMS.Framework.Aras
{
    public class ArasProvider
    {
        private string _ArasAddress ;
        private int _SystemTypeId;
        private int _BranchId;

        public ArasProvider(string arasAddress, int systemTypeId , int branchId ) {
            // "/Api" is appended once here, so an address "X" makes Login post to
            // "X/Api/user/login"; callers pass the address without that suffix.
            _ArasAddress = arasAddress + "/Api";
            _SystemTypeId = systemTypeId;
            _BranchId = branchId;
        }
        public UserLoginResponse Login(string username, string password)
        {
            var helper = new HttpHelper<UserLoginResponse>(_ArasAddress + "/user/login", 3000);
            return helper.PostRequest(new
            {
                username = username,
                password =password,
                SystemTypeId=_SystemTypeId,
                BranchId = _BranchId
            });

        }
        public ArasAddUserResponse AddUser(ArasAdduserRequest request)
        {
            var helper = new HttpHelper<ArasAddUserResponse>(_ArasAddress + "/user/AddUser", 3000);
            // The caller's request object is changed in place: any SystemTypeId or BranchId it
            // carried is replaced by the provider's values before posting, and the other
            // request-taking methods do the same.
            request.SystemTypeId = _SystemTypeId;
            request.BranchId = _BranchId;
            return helper.PostRequest(request);

        }
        public ArasAddUserResponse UpdatePassword(ArasUpdatePasswordRequest request)
        {
            var helper = new HttpHelper<ArasAddUserResponse>(_ArasAddress + "/user/UpdatePassword", 3000);
            request.SystemTypeId = _SystemTypeId;
            request.BranchId = _BranchId;
            return helper.PostRequest(request);
        }
        public ArasBaseResponse DeleteUser(ArasDeleteUserRequest request)
        {
            var helper = new HttpHelper<ArasBaseResponse>(_ArasAddress + "/user/DeleteUser", 3000);
            request.SystemTypeId = _SystemTypeId;
            request.BranchId = _BranchId;
            return helper.PostRequest(request);
        }
        public ArasAddUserResponse UpdatePasswordByUsername(ArasUpdatePasswordRequest request)
        {
            var helper = new HttpHelper<ArasAddUserResponse>(_ArasAddress + "/user/UpdatePasswordByUsername", 3000);
            request.SystemTypeId = _SystemTypeId;
            request.BranchId = _BranchId;
            return helper.PostRequest(request);
        }
    }
}
