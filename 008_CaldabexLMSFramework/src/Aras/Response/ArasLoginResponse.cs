namespace Caldabex.LMS.Framework.Aras.Response
{
    /// <summary>
    /// Answer of the account service's user/login.
    /// </summary>
    public class ArasLoginResponse : ArasBaseResponse
    {
    }
}
