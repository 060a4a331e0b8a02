using Framework;
using Framework.Enums;

namespace Service;

public interface IServiceUtility
{
    /// <summary>
    /// The status code's message in the branch's language: the text of the branch's resource row whose key is the
    /// code's name, else the code's default text (Framework MessageResponse.FindMessage).
    /// </summary>
    BaseMessage GenerateMessageResponse(EBaseMessageStatusCode statusCode, int branchId, ELanguage language);
}
