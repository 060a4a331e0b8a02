// Database numbers: LoginToSystem 1, LogoutFromSystem 2 and UploadFile 307 as 006 ActivityLogType EnterAccount, ExitAccount
// and UploadFile (the last-sessions list reads 1); the others 1001 to 1013 in the order written.
namespace Framework.Enums;

/// <summary>
/// The action an activity-log row records (Log.ActivityLog.ActivityLogType).
/// </summary>
public enum ERabbitMqActivityLogType
{
    DeleteFile = 1001,
    Information = 1002,
    LoginToSystem = 1,
    LoginToSystemByActiveDirectory = 1004,
    LoginToSystemByDonap = 1005,
    LoginToSystemByMyTehran = 1006,
    LoginToSystemByParso = 1007,
    LoginToSystemUsingMyGov = 1008,
    LoginToSystemUsingSima = 1009,
    LoginWithCodeAccess = 1010,
    LoginWithCodeAccessForMobile = 1011,
    LogoutFromSystem = 2,
    Register = 1013,
    UploadFile = 307,
}
