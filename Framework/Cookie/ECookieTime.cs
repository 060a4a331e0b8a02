namespace Framework.Cookie;

/// <summary>
/// How long a cookie lives, in minutes; Session and Natural (0) write a cookie that ends with the browser session.
/// </summary>
public enum ECookieTime
{
    Session = 0,
    Natural = 0,
    Day = 1440,
    OneDay = 1440,
    OneWeek = 10080,
    /// <summary>
    /// The chosen branch is remembered for a year.
    /// </summary>
    BranchId = 525600,
}
