namespace Caldabex.LMS.Framework.CaldabexLmsService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PersonInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string firstNameField;
        
        private string lastNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePresentedLesson", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreatePresentedLessonRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string presentedLessonCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> presentedLessonStatusId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> lessonGroup;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string lessonLevel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LessonId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> termId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string reading;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> allowableAbsence;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> isAllowableAbsence;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        public string lessonNotation;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        public string examDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        public string pictureDescription;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public string placeTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public string weeklyProgram;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=14)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> flag;
        
        public CreatePresentedLessonRequest() {
        }
        
        public CreatePresentedLessonRequest(string presentedLessonCode, System.Nullable<int> presentedLessonStatusId, System.Nullable<int> lessonGroup, string lessonLevel, System.Nullable<int> LessonId, System.Nullable<int> termId, string reading, System.Nullable<int> allowableAbsence, System.Nullable<bool> isAllowableAbsence, string lessonNotation, string examDate, string pictureDescription, string placeTitle, string weeklyProgram, System.Nullable<long> flag) {
            this.presentedLessonCode = presentedLessonCode;
            this.presentedLessonStatusId = presentedLessonStatusId;
            this.lessonGroup = lessonGroup;
            this.lessonLevel = lessonLevel;
            this.LessonId = LessonId;
            this.termId = termId;
            this.reading = reading;
            this.allowableAbsence = allowableAbsence;
            this.isAllowableAbsence = isAllowableAbsence;
            this.lessonNotation = lessonNotation;
            this.examDate = examDate;
            this.pictureDescription = pictureDescription;
            this.placeTitle = placeTitle;
            this.weeklyProgram = weeklyProgram;
            this.flag = flag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePresentedLessonResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreatePresentedLessonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CreatePresentedLessonResult;
        
        public CreatePresentedLessonResponse() {
        }
        
        public CreatePresentedLessonResponse(int CreatePresentedLessonResult) {
            this.CreatePresentedLessonResult = CreatePresentedLessonResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePerson", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreatePersonRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string personCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string firstName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string lastName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string idenficationCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string nationalCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> nationalityId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string fatherName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string birthDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> genderId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> marriedId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> childCount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> occupationId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=12)]
        public string mobileTell;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=13)]
        public string homeAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=14)]
        public string homeTell;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=15)]
        public string faxNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=16)]
        public string voucherField;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=17)]
        public string workAddress;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=18)]
        public string workTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=19)]
        public string workTell;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=20)]
        public string url;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=21)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> flag;
        
        public CreatePersonRequest() {
        }
        
        public CreatePersonRequest(string personCode, string firstName, string lastName, string idenficationCode, string nationalCode, System.Nullable<int> nationalityId, string fatherName, string birthDate, System.Nullable<int> genderId, System.Nullable<int> marriedId, System.Nullable<byte> childCount, System.Nullable<int> occupationId, string mobileTell, string homeAddress, string homeTell, string faxNumber, string voucherField, string workAddress, string workTitle, string workTell, string url, System.Nullable<long> flag) {
            this.personCode = personCode;
            this.firstName = firstName;
            this.lastName = lastName;
            this.idenficationCode = idenficationCode;
            this.nationalCode = nationalCode;
            this.nationalityId = nationalityId;
            this.fatherName = fatherName;
            this.birthDate = birthDate;
            this.genderId = genderId;
            this.marriedId = marriedId;
            this.childCount = childCount;
            this.occupationId = occupationId;
            this.mobileTell = mobileTell;
            this.homeAddress = homeAddress;
            this.homeTell = homeTell;
            this.faxNumber = faxNumber;
            this.voucherField = voucherField;
            this.workAddress = workAddress;
            this.workTitle = workTitle;
            this.workTell = workTell;
            this.url = url;
            this.flag = flag;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePersonResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreatePersonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int CreatePersonResult;
        
        public CreatePersonResponse() {
        }
        
        public CreatePersonResponse(int CreatePersonResult) {
            this.CreatePersonResult = CreatePersonResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CaldabexWebServiceSoapClient : System.ServiceModel.ClientBase<Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap>, Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap {
        
        public CaldabexWebServiceSoapClient() {
        }
        
        public CaldabexWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CaldabexWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CaldabexWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CaldabexWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentResponse Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreateDepartment(Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentRequest request) {
            return base.Channel.CreateDepartment(request);
        }
        
        public int CreateDepartment(string departmentTitle, string departmentCode, System.Nullable<int> parentDepartmentId, System.Nullable<int> termTypeId, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentRequest();
            inValue.departmentTitle = departmentTitle;
            inValue.departmentCode = departmentCode;
            inValue.parentDepartmentId = parentDepartmentId;
            inValue.termTypeId = termTypeId;
            inValue.flag = flag;
            Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentResponse retVal = ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreateDepartment(inValue);
            return retVal.CreateDepartmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentResponse> Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreateDepartmentAsync(Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentRequest request) {
            return base.Channel.CreateDepartmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentResponse> CreateDepartmentAsync(string departmentTitle, string departmentCode, System.Nullable<int> parentDepartmentId, System.Nullable<int> termTypeId, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreateDepartmentRequest();
            inValue.departmentTitle = departmentTitle;
            inValue.departmentCode = departmentCode;
            inValue.parentDepartmentId = parentDepartmentId;
            inValue.termTypeId = termTypeId;
            inValue.flag = flag;
            return ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreateDepartmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonResponse Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreateLesson(Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonRequest request) {
            return base.Channel.CreateLesson(request);
        }
        
        public int CreateLesson(string lessontitle, string lessonCode, System.Nullable<int> departmentId, System.Nullable<int> unitCount, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonRequest();
            inValue.lessontitle = lessontitle;
            inValue.lessonCode = lessonCode;
            inValue.departmentId = departmentId;
            inValue.unitCount = unitCount;
            inValue.flag = flag;
            Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonResponse retVal = ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreateLesson(inValue);
            return retVal.CreateLessonResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonResponse> Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreateLessonAsync(Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonRequest request) {
            return base.Channel.CreateLessonAsync(request);
        }
        
        public System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonResponse> CreateLessonAsync(string lessontitle, string lessonCode, System.Nullable<int> departmentId, System.Nullable<int> unitCount, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreateLessonRequest();
            inValue.lessontitle = lessontitle;
            inValue.lessonCode = lessonCode;
            inValue.departmentId = departmentId;
            inValue.unitCount = unitCount;
            inValue.flag = flag;
            return ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreateLessonAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonResponse Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreatePresentedLesson(Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonRequest request) {
            return base.Channel.CreatePresentedLesson(request);
        }
        
        public int CreatePresentedLesson(string presentedLessonCode, System.Nullable<int> presentedLessonStatusId, System.Nullable<int> lessonGroup, string lessonLevel, System.Nullable<int> LessonId, System.Nullable<int> termId, string reading, System.Nullable<int> allowableAbsence, System.Nullable<bool> isAllowableAbsence, string lessonNotation, string examDate, string pictureDescription, string placeTitle, string weeklyProgram, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonRequest();
            inValue.presentedLessonCode = presentedLessonCode;
            inValue.presentedLessonStatusId = presentedLessonStatusId;
            inValue.lessonGroup = lessonGroup;
            inValue.lessonLevel = lessonLevel;
            inValue.LessonId = LessonId;
            inValue.termId = termId;
            inValue.reading = reading;
            inValue.allowableAbsence = allowableAbsence;
            inValue.isAllowableAbsence = isAllowableAbsence;
            inValue.lessonNotation = lessonNotation;
            inValue.examDate = examDate;
            inValue.pictureDescription = pictureDescription;
            inValue.placeTitle = placeTitle;
            inValue.weeklyProgram = weeklyProgram;
            inValue.flag = flag;
            Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonResponse retVal = ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreatePresentedLesson(inValue);
            return retVal.CreatePresentedLessonResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonResponse> Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreatePresentedLessonAsync(Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonRequest request) {
            return base.Channel.CreatePresentedLessonAsync(request);
        }
        
        public System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonResponse> CreatePresentedLessonAsync(string presentedLessonCode, System.Nullable<int> presentedLessonStatusId, System.Nullable<int> lessonGroup, string lessonLevel, System.Nullable<int> LessonId, System.Nullable<int> termId, string reading, System.Nullable<int> allowableAbsence, System.Nullable<bool> isAllowableAbsence, string lessonNotation, string examDate, string pictureDescription, string placeTitle, string weeklyProgram, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreatePresentedLessonRequest();
            inValue.presentedLessonCode = presentedLessonCode;
            inValue.presentedLessonStatusId = presentedLessonStatusId;
            inValue.lessonGroup = lessonGroup;
            inValue.lessonLevel = lessonLevel;
            inValue.LessonId = LessonId;
            inValue.termId = termId;
            inValue.reading = reading;
            inValue.allowableAbsence = allowableAbsence;
            inValue.isAllowableAbsence = isAllowableAbsence;
            inValue.lessonNotation = lessonNotation;
            inValue.examDate = examDate;
            inValue.pictureDescription = pictureDescription;
            inValue.placeTitle = placeTitle;
            inValue.weeklyProgram = weeklyProgram;
            inValue.flag = flag;
            return ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreatePresentedLessonAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonResponse Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreatePerson(Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonRequest request) {
            return base.Channel.CreatePerson(request);
        }
        
        public int CreatePerson(string personCode, string firstName, string lastName, string idenficationCode, string nationalCode, System.Nullable<int> nationalityId, string fatherName, string birthDate, System.Nullable<int> genderId, System.Nullable<int> marriedId, System.Nullable<byte> childCount, System.Nullable<int> occupationId, string mobileTell, string homeAddress, string homeTell, string faxNumber, string voucherField, string workAddress, string workTitle, string workTell, string url, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonRequest();
            inValue.personCode = personCode;
            inValue.firstName = firstName;
            inValue.lastName = lastName;
            inValue.idenficationCode = idenficationCode;
            inValue.nationalCode = nationalCode;
            inValue.nationalityId = nationalityId;
            inValue.fatherName = fatherName;
            inValue.birthDate = birthDate;
            inValue.genderId = genderId;
            inValue.marriedId = marriedId;
            inValue.childCount = childCount;
            inValue.occupationId = occupationId;
            inValue.mobileTell = mobileTell;
            inValue.homeAddress = homeAddress;
            inValue.homeTell = homeTell;
            inValue.faxNumber = faxNumber;
            inValue.voucherField = voucherField;
            inValue.workAddress = workAddress;
            inValue.workTitle = workTitle;
            inValue.workTell = workTell;
            inValue.url = url;
            inValue.flag = flag;
            Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonResponse retVal = ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreatePerson(inValue);
            return retVal.CreatePersonResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonResponse> Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap.CreatePersonAsync(Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonRequest request) {
            return base.Channel.CreatePersonAsync(request);
        }
        
        public System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonResponse> CreatePersonAsync(string personCode, string firstName, string lastName, string idenficationCode, string nationalCode, System.Nullable<int> nationalityId, string fatherName, string birthDate, System.Nullable<int> genderId, System.Nullable<int> marriedId, System.Nullable<byte> childCount, System.Nullable<int> occupationId, string mobileTell, string homeAddress, string homeTell, string faxNumber, string voucherField, string workAddress, string workTitle, string workTell, string url, System.Nullable<long> flag) {
            Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonRequest inValue = new Caldabex.LMS.Framework.CaldabexLmsService.CreatePersonRequest();
            inValue.personCode = personCode;
            inValue.firstName = firstName;
            inValue.lastName = lastName;
            inValue.idenficationCode = idenficationCode;
            inValue.nationalCode = nationalCode;
            inValue.nationalityId = nationalityId;
            inValue.fatherName = fatherName;
            inValue.birthDate = birthDate;
            inValue.genderId = genderId;
            inValue.marriedId = marriedId;
            inValue.childCount = childCount;
            inValue.occupationId = occupationId;
            inValue.mobileTell = mobileTell;
            inValue.homeAddress = homeAddress;
            inValue.homeTell = homeTell;
            inValue.faxNumber = faxNumber;
            inValue.voucherField = voucherField;
            inValue.workAddress = workAddress;
            inValue.workTitle = workTitle;
            inValue.workTell = workTell;
            inValue.url = url;
            inValue.flag = flag;
            return ((Caldabex.LMS.Framework.CaldabexLmsService.CaldabexWebServiceSoap)(this)).CreatePersonAsync(inValue);
        }
        
        public int CreateUserForPerson(int personId, string UserName, string password, string SecurityAnswer, string SecurityQuestion, string email) {
            return base.Channel.CreateUserForPerson(personId, UserName, password, SecurityAnswer, SecurityQuestion, email);
        }
        
        public System.Threading.Tasks.Task<int> CreateUserForPersonAsync(int personId, string UserName, string password, string SecurityAnswer, string SecurityQuestion, string email) {
            return base.Channel.CreateUserForPersonAsync(personId, UserName, password, SecurityAnswer, SecurityQuestion, email);
        }
        
        public int ActivePresentedLessonForUser(string roleName, string userName, int presentedLessonId, string startDate, string endDate, long flag) {
            return base.Channel.ActivePresentedLessonForUser(roleName, userName, presentedLessonId, startDate, endDate, flag);
        }
        
        public System.Threading.Tasks.Task<int> ActivePresentedLessonForUserAsync(string roleName, string userName, int presentedLessonId, string startDate, string endDate, long flag) {
            return base.Channel.ActivePresentedLessonForUserAsync(roleName, userName, presentedLessonId, startDate, endDate, flag);
        }
        
        public bool AuthenticationUser(string userName, string password) {
            return base.Channel.AuthenticationUser(userName, password);
        }
        
        public System.Threading.Tasks.Task<bool> AuthenticationUserAsync(string userName, string password) {
            return base.Channel.AuthenticationUserAsync(userName, password);
        }
        
        public string GetRole(string userName, int entityId, int entityTypeId) {
            return base.Channel.GetRole(userName, entityId, entityTypeId);
        }
        
        public System.Threading.Tasks.Task<string> GetRoleAsync(string userName, int entityId, int entityTypeId) {
            return base.Channel.GetRoleAsync(userName, entityId, entityTypeId);
        }
        
        public string GetRoleInPresentedLesson(string userName, int pid) {
            return base.Channel.GetRoleInPresentedLesson(userName, pid);
        }
        
        public System.Threading.Tasks.Task<string> GetRoleInPresentedLessonAsync(string userName, int pid) {
            return base.Channel.GetRoleInPresentedLessonAsync(userName, pid);
        }
        
        public string AcceptConnection(string username, int classId) {
            return base.Channel.AcceptConnection(username, classId);
        }
        
        public System.Threading.Tasks.Task<string> AcceptConnectionAsync(string username, int classId) {
            return base.Channel.AcceptConnectionAsync(username, classId);
        }
        
        public Caldabex.LMS.Framework.CaldabexLmsService.PersonInfo GetUserInfo(string username) {
            return base.Channel.GetUserInfo(username);
        }
        
        public System.Threading.Tasks.Task<Caldabex.LMS.Framework.CaldabexLmsService.PersonInfo> GetUserInfoAsync(string username) {
            return base.Channel.GetUserInfoAsync(username);
        }
        
        public bool CheckForExistUser(string userName) {
            return base.Channel.CheckForExistUser(userName);
        }
        
        public System.Threading.Tasks.Task<bool> CheckForExistUserAsync(string userName) {
            return base.Channel.CheckForExistUserAsync(userName);
        }
    }
}
