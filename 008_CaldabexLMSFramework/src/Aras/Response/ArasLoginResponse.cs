namespace Caldabex.LMS.Framework.Aras.Response
{
    /// <summary>
    /// Answer of the account service's login; callers read only the status.
    /// </summary>
    public class ArasLoginResponse : ArasBaseResponse
    {
    }
}
