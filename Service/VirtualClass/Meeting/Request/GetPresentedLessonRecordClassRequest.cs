/*
 * Asks for every recording of a presented lesson's meetings. It adds no fields to
 * AdobeConnectRequest.
 */
using Framework.Base;

namespace Service.VirtualClass.Meeting.Request;

public class GetPresentedLessonRecordClassRequest : AdobeConnectRequest
{
    public GetPresentedLessonRecordClassRequest(BaseRequest baseRequest, int presentedLessonId, string baseUrl, string adminUsername,
        string adminPassword, string userName, string password)
        : base(baseRequest, presentedLessonId, baseUrl, adminUsername, adminPassword, userName, password)
    {
    }
}
