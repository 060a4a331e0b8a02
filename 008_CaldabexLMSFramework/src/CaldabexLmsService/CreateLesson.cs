using System;
using System.Diagnostics;
using System.Xml.Serialization;

using System.ServiceModel;
using System.ComponentModel;

namespace Caldabex.LMS.Framework.CaldabexLmsService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateLesson", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateLessonRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string lessontitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string lessonCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> departmentId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> unitCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> flag;
        
        public CreateLessonRequest() {
        }
        
        public CreateLessonRequest(string lessontitle, string lessonCode, System.Nullable<int> departmentId, System.Nullable<int> unitCount, System.Nullable<long> flag) {
            this.lessontitle = lessontitle;
            this.lessonCode = lessonCode;
            this.departmentId = departmentId;
            this.unitCount = unitCount;
            this.flag = flag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateLessonResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateLessonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CreateLessonResult;
        
        public CreateLessonResponse() {
        }
        
        public CreateLessonResponse(int CreateLessonResult) {
            this.CreateLessonResult = CreateLessonResult;
        }
    }
}
