namespace Framework.ScormEngine;

public static class ScormHelper
{
    /// <summary>
    /// Address of an unpacked SCORM package on the CDN: the CDN unzips {folder}/{fileName} of the branch into a
    /// folder named after the file without its extension.
    /// </summary>
    public static string ScormUrlgenerator(string cdnUrl, int branchId, string folder, string fileName) =>
        $"{cdnUrl?.TrimEnd('/')}/Branch-{branchId}/{folder}/{fileName.Split('.')[0]}";
}
