/*
 * Writes timestamped lines, one per call, to a single file under the sandbox directory, with one
 * lock serialising writers.
 */
using Framework.Setting;

namespace Framework.Log;

/// <summary>
/// Appends lines to the program's log file, Sandbox/LOG/WelrinixAPI_LOG.txt.
/// </summary>
public static class Logger
{
    public static readonly string LogFile = Path.Combine(SandBoxManager.SandboxDirectory, "LOG", "WelrinixAPI_LOG.txt");
    private static readonly object FileLock = new();

    public static void WriteToFile(string message)
    {
        // The lock covers only this process, so concurrent calls here do not interleave on the
        // file.
        lock (FileLock)
        {
            // Creating the directory each time lets the first write succeed on a fresh sandbox.
            Directory.CreateDirectory(Path.GetDirectoryName(LogFile)!);
            File.AppendAllText(LogFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}{Environment.NewLine}");
        }
    }

    public static void WriteToFile(Exception exception) => WriteToFile(exception.ToString());
}
