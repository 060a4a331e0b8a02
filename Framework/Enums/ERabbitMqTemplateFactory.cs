// Database numbers: the ids of the Log.Template rows of these activities, 1001 to 1009 in the order written.
// A static class of constants, not an enum: ActivityLogRequest.TemplateId is an int that callers also set to
// plain template ids (2, 299, 475, 487).
namespace Framework.Enums;

/// <summary>
/// Template ids of the login and registration activity logs.
/// </summary>
public static class ERabbitMqTemplateFactory
{
    public const int LoginToSystemByDonap = 1001;
    public const int LoginToSystemByMyTehran = 1002;
    public const int LoginToSystemByParso = 1003;
    public const int LoginToSystemUsingMyGov = 1004;
    public const int LoginToSystemUsingSima = 1005;
    public const int LoginWithCodeAccess = 1006;
    public const int LoginWithCodeAccessForMobile = 1007;
    public const int Register = 1008;
    public const int UserLoginToSystemByActiveDirectory = 1009;
}
