using System.Text.RegularExpressions;

namespace Framework.Security;

/// <summary>
/// Cleans text that callers place into SQL.
/// </summary>
public static class SqlInjection
{
    private static readonly Regex Injection = new(@"--|;|/\*|\*/|'|\bxp_\w*|\b(exec|execute|drop|alter|insert|delete|update|union|truncate|create|shutdown)\b",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);

    /// <summary>
    /// The text without quotes, comment markers, statement separators and statement keywords; null stays null.
    /// </summary>
    public static string RemoveInjections(string text) => text == null ? null : Injection.Replace(text, "");
}
