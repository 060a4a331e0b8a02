using System;
using System.Diagnostics;
using System.Xml.Serialization;

using System.ServiceModel;
using System.ComponentModel;

namespace Caldabex.LMS.Framework.CaldabexLmsService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateDepartment", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateDepartmentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string departmentTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string departmentCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> parentDepartmentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> termTypeId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> flag;
        
        public CreateDepartmentRequest() {
        }
        
        public CreateDepartmentRequest(string departmentTitle, string departmentCode, System.Nullable<int> parentDepartmentId, System.Nullable<int> termTypeId, System.Nullable<long> flag) {
            this.departmentTitle = departmentTitle;
            this.departmentCode = departmentCode;
            this.parentDepartmentId = parentDepartmentId;
            this.termTypeId = termTypeId;
            this.flag = flag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateDepartmentResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateDepartmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CreateDepartmentResult;
        
        public CreateDepartmentResponse() {
        }
        
        public CreateDepartmentResponse(int CreateDepartmentResult) {
            this.CreateDepartmentResult = CreateDepartmentResult;
        }
    }
}
