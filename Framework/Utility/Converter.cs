namespace Framework.Utility;

public static class Converter
{
    /// <summary>
    /// The text as a number; 0 when it is empty or not a whole number.
    /// </summary>
    public static int ConvertToInt32(this string text) => int.TryParse(text?.Trim(), out var value) ? value : 0;

    /// <summary>
    /// Joins the non-empty parts with the separator.
    /// </summary>
    public static string ConcatStrings(string[] parts, string separator) =>
        string.Join(separator, parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));

    /// <summary>
    /// Address of a branch's uploaded file on the CDN: {cdnUrl}/Branch-{branchId}/{extension}/{fileName},
    /// the folder the FTP upload puts it in.
    /// </summary>
    public static string GenerateUrlByCdnUrlAndBranchId(int branchId, string cdnUrl, string fileName) =>
        $"{cdnUrl?.TrimEnd('/')}/{BranchFilePath(branchId, fileName)}";

    /// <summary>
    /// Path of a branch's file below the CDN root: Branch-{branchId}/{extension}/{fileName}.
    /// </summary>
    public static string BranchFilePath(int branchId, string fileName) =>
        $"Branch-{branchId}/{Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant()}/{fileName}";
}
