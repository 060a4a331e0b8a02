namespace Caldabex.LMS.Framework.VeldaniaPersonService {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
        [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VeldaniaPersonService.IPersonService")]
        public interface IPersonService {
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetPersonInfoById", ReplyAction="http://tempuri.org/IPersonService/GetPersonInfoByIdResponse")]
            Person GetPersonInfoById(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetPersonInfoById", ReplyAction="http://tempuri.org/IPersonService/GetPersonInfoByIdResponse")]
            System.Threading.Tasks.Task<Person> GetPersonInfoByIdAsync(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetPersonInfo", ReplyAction="http://tempuri.org/IPersonService/GetPersonInfoResponse")]
            Person GetPersonInfo(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetPersonInfo", ReplyAction="http://tempuri.org/IPersonService/GetPersonInfoResponse")]
            System.Threading.Tasks.Task<Person> GetPersonInfoAsync(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetUserByGuid", ReplyAction="http://tempuri.org/IPersonService/GetUserByGuidResponse")]
            UserInfo GetUserByGuid(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetUserByGuid", ReplyAction="http://tempuri.org/IPersonService/GetUserByGuidResponse")]
            System.Threading.Tasks.Task<UserInfo> GetUserByGuidAsync(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetContactInfo", ReplyAction="http://tempuri.org/IPersonService/GetContactInfoResponse")]
            ContactInfo GetContactInfo(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetContactInfo", ReplyAction="http://tempuri.org/IPersonService/GetContactInfoResponse")]
            System.Threading.Tasks.Task<ContactInfo> GetContactInfoAsync(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetPersonImage", ReplyAction="http://tempuri.org/IPersonService/GetPersonImageResponse")]
            PersonImage GetPersonImage(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetPersonImage", ReplyAction="http://tempuri.org/IPersonService/GetPersonImageResponse")]
            System.Threading.Tasks.Task<PersonImage> GetPersonImageAsync(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetNews", ReplyAction="http://tempuri.org/IPersonService/GetNewsResponse")]
            News[] GetNews(int userType, string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/GetNews", ReplyAction="http://tempuri.org/IPersonService/GetNewsResponse")]
            System.Threading.Tasks.Task<News[]> GetNewsAsync(int userType, string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/UpdateMobile", ReplyAction="http://tempuri.org/IPersonService/UpdateMobileResponse")]
            ResponseStatus UpdateMobile(string nationalCode, string newMobile);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/UpdateMobile", ReplyAction="http://tempuri.org/IPersonService/UpdateMobileResponse")]
            System.Threading.Tasks.Task<ResponseStatus> UpdateMobileAsync(string nationalCode, string newMobile);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
        [System.ServiceModel.ServiceContractAttribute(Name="IPersonService", Namespace="http://tempuri.org/IPersonService/2019/01", ConfigurationName="VeldaniaPersonService.IPersonService1")]
        public interface IPersonService1 {
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonInfoById", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonInfoByIdResponse")]
            Person GetPersonInfoById(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonInfoById", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonInfoByIdResponse")]
            System.Threading.Tasks.Task<Person> GetPersonInfoByIdAsync(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetLimitPersonInfo", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetLimitPersonInfoResponse")]
            PersonInfo GetLimitPersonInfo(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetLimitPersonInfo", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetLimitPersonInfoResponse")]
            System.Threading.Tasks.Task<PersonInfo> GetLimitPersonInfoAsync(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetUserByGuid", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetUserByGuidResponse")]
            UserInfo GetUserByGuid(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetUserByGuid", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetUserByGuidResponse")]
            System.Threading.Tasks.Task<UserInfo> GetUserByGuidAsync(System.Guid userId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonImage", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonImageResponse")]
            PersonImage GetPersonImage(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonImage", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetPersonImageResponse")]
            System.Threading.Tasks.Task<PersonImage> GetPersonImageAsync(string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetNews", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetNewsResponse")]
            News[] GetNews(int userType, string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetNews", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetNewsResponse")]
            System.Threading.Tasks.Task<News[]> GetNewsAsync(int userType, string nationalCode);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/UpdateMobile", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/UpdateMobileResponse")]
            ResponseStatus UpdateMobile(string nationalCode, string newMobile);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/UpdateMobile", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/UpdateMobileResponse")]
            System.Threading.Tasks.Task<ResponseStatus> UpdateMobileAsync(string nationalCode, string newMobile);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetContactInfoByUserName", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetContactInfoByUserNameResponse")]
            ContactInfo GetContactInfoByUserName(string userName);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPersonService/2019/01/IPersonService/GetContactInfoByUserName", ReplyAction="http://tempuri.org/IPersonService/2019/01/IPersonService/GetContactInfoByUserNameResponse")]
            System.Threading.Tasks.Task<ContactInfo> GetContactInfoByUserNameAsync(string userName);
        }
}
