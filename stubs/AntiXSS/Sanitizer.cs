// Stand-in for the AntiXSS package (not served here): its Sanitizer.GetSafeHtmlFragment, done by the served
// HtmlSanitizer package.
using Ganss.Xss;

namespace Microsoft.Security.Application;

public static class Sanitizer
{
    private static readonly HtmlSanitizer HtmlSanitizer = new();

    /// <summary>
    /// The input with scripts, event handlers and other unsafe HTML removed; null stays null.
    /// </summary>
    public static string GetSafeHtmlFragment(string input) => input == null ? null : HtmlSanitizer.Sanitize(input);
}
