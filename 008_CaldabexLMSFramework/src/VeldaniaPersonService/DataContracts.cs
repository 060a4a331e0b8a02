namespace Caldabex.LMS.Framework.VeldaniaPersonService {
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfo", Namespace="http://tempuri.org/")]
    public partial class UserInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Person", Namespace="http://tempuri.org/")]
    public partial class Person {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PersonInfo", Namespace="http://tempuri.org/")]
    public partial class PersonInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PersonImage", Namespace="http://tempuri.org/")]
    public partial class PersonImage {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ContactInfo", Namespace="http://tempuri.org/")]
    public partial class ContactInfo {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseStatus", Namespace="http://tempuri.org/")]
    public partial class ResponseStatus {
    }
}
