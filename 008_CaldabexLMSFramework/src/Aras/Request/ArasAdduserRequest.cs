namespace Caldabex.LMS.Framework.Aras.Request
{
    /// <summary>
    /// A user to create in the account service; ArasProvider overwrites BranchId and SystemTypeId.
    /// </summary>
    public class ArasAdduserRequest : ArasBaseRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsActive { get; set; }
    }
}
