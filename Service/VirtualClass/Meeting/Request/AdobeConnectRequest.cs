using Framework.Base;

namespace Service.VirtualClass.Meeting.Request;

/// <summary>
/// A request on a presented lesson's meetings: the lesson's Adobe Connect server and admin account, and the user's
/// login and password there.
/// </summary>
public abstract class AdobeConnectRequest : BaseServiceRequest
{
    protected AdobeConnectRequest(BaseRequest baseRequest, int presentedLessonId, string baseUrl, string adminUsername,
        string adminPassword, string userName, string password) : base(baseRequest)
    {
        PresentedLessonId = presentedLessonId;
        BaseUrl = baseUrl;
        AdminUsername = adminUsername;
        AdminPassword = adminPassword;
        UserName = userName;
        Password = password;
    }

    public int PresentedLessonId { get; set; }
    public string BaseUrl { get; set; }
    public string AdminUsername { get; set; }
    public string AdminPassword { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
}
