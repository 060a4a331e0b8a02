namespace Caldabex.LMS.Framework.Aras.Request
{
    public class ArasAdduserRequest : ArasBaseRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
