using FluentFTP;
using Framework.Utility;

namespace Framework.FTP;

/// <summary>
/// Stores a branch's files on the CDN's FTP server, at the path the CDN serves them from
/// (Branch-{branchId}/{extension}/{fileName}).
/// </summary>
public class FtpManager
{
    private readonly string _host;
    private readonly string _userName;
    private readonly string _password;

    public FtpManager(string host, string userName, string password)
    {
        _host = host;
        _userName = userName;
        _password = password;
    }

    public FtpStatus UploadFile(Stream stream, int branchId, string fileName)
    {
        using var client = Connect();
        return client.Upload(stream, Converter.BranchFilePath(branchId, fileName), FtpRemoteExists.Overwrite, createRemoteDir: true);
    }

    /// <summary>
    /// True when the file is gone afterwards (also when it was not there).
    /// </summary>
    public bool DeleteFile(int branchId, string fileName)
    {
        try
        {
            using var client = Connect();
            var path = Converter.BranchFilePath(branchId, fileName);
            if (client.FileExists(path))
                client.DeleteFile(path);
            return true;
        }
        catch (FtpException)
        {
            return false;
        }
    }

    private FtpClient Connect()
    {
        // The setting is a URL (ftp://host:port); FluentFTP takes the host and port apart.
        var client = Uri.TryCreate(_host, UriKind.Absolute, out var uri)
            ? new FtpClient(uri.Host, uri.Port, _userName, _password)
            : new FtpClient(_host, _userName, _password);
        client.Connect();
        return client;
    }
}
