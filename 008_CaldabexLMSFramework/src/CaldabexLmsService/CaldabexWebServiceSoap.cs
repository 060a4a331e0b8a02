namespace Caldabex.LMS.Framework.CaldabexLmsService {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
        [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CaldabexLmsService.CaldabexWebServiceSoap")]
        public interface CaldabexWebServiceSoap {
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateDepartment", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            CreateDepartmentResponse CreateDepartment(CreateDepartmentRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateDepartment", ReplyAction="*")]
            System.Threading.Tasks.Task<CreateDepartmentResponse> CreateDepartmentAsync(CreateDepartmentRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateLesson", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            CreateLessonResponse CreateLesson(CreateLessonRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateLesson", ReplyAction="*")]
            System.Threading.Tasks.Task<CreateLessonResponse> CreateLessonAsync(CreateLessonRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreatePresentedLesson", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            CreatePresentedLessonResponse CreatePresentedLesson(CreatePresentedLessonRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreatePresentedLesson", ReplyAction="*")]
            System.Threading.Tasks.Task<CreatePresentedLessonResponse> CreatePresentedLessonAsync(CreatePresentedLessonRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreatePerson", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            CreatePersonResponse CreatePerson(CreatePersonRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreatePerson", ReplyAction="*")]
            System.Threading.Tasks.Task<CreatePersonResponse> CreatePersonAsync(CreatePersonRequest request);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateUserForPerson", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            int CreateUserForPerson(int personId, string UserName, string password, string SecurityAnswer, string SecurityQuestion, string email);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateUserForPerson", ReplyAction="*")]
            System.Threading.Tasks.Task<int> CreateUserForPersonAsync(int personId, string UserName, string password, string SecurityAnswer, string SecurityQuestion, string email);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivePresentedLessonForUser", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            int ActivePresentedLessonForUser(string roleName, string userName, int presentedLessonId, string startDate, string endDate, long flag);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivePresentedLessonForUser", ReplyAction="*")]
            System.Threading.Tasks.Task<int> ActivePresentedLessonForUserAsync(string roleName, string userName, int presentedLessonId, string startDate, string endDate, long flag);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuthenticationUser", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            bool AuthenticationUser(string userName, string password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuthenticationUser", ReplyAction="*")]
            System.Threading.Tasks.Task<bool> AuthenticationUserAsync(string userName, string password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRole", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            string GetRole(string userName, int entityId, int entityTypeId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRole", ReplyAction="*")]
            System.Threading.Tasks.Task<string> GetRoleAsync(string userName, int entityId, int entityTypeId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoleInPresentedLesson", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            string GetRoleInPresentedLesson(string userName, int pid);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRoleInPresentedLesson", ReplyAction="*")]
            System.Threading.Tasks.Task<string> GetRoleInPresentedLessonAsync(string userName, int pid);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AcceptConnection", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            string AcceptConnection(string username, int classId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AcceptConnection", ReplyAction="*")]
            System.Threading.Tasks.Task<string> AcceptConnectionAsync(string username, int classId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            PersonInfo GetUserInfo(string username);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
            System.Threading.Tasks.Task<PersonInfo> GetUserInfoAsync(string username);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckForExistUser", ReplyAction="*")]
            [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
            bool CheckForExistUser(string userName);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckForExistUser", ReplyAction="*")]
            System.Threading.Tasks.Task<bool> CheckForExistUserAsync(string userName);
        }
}
