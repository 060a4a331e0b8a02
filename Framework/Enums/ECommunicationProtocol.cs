// Number sent to the account service: HttpPost 2 (UserController passes the literal 2).
namespace Framework.Enums;

/// <summary>
/// How a client reaches a remote service; ArasProvider sends the number as the system type.
/// </summary>
public enum ECommunicationProtocol
{
    HttpPost = 2,
}
