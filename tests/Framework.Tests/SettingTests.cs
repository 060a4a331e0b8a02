/*
 * Checks that sandbox settings come from the settings file unless an environment variable
 * overrides them. It also checks that a log entry lands in the log file when the message broker
 * cannot be reached. Each test sets a variable and reloads the settings, then clears the variable
 * in finally and reloads again.
 */
using Framework.Log;
using Framework.Setting;
using Xunit;

// Changes process environment variables, so it does not run beside the other tests.
[CollectionDefinition(nameof(SettingTests), DisableParallelization = true)]
public class SettingCollection
{
}

[Collection(nameof(SettingTests))]
public class SettingTests
{
    [Fact]
    public void SettingsComeFromTheSandboxFileAndTheEnvironmentOverridesThem()
    {
        Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=Welrinix;User ID=sa;Password=sa;Encrypt=false",
            SandBoxManager.GetDataBaseConnectionInfo.Welrinix);
        Assert.Equal(1, SandBoxManager.GetSettingInfo.DefaultBranchId);

        // The double underscore selects the Welrinix entry inside DataBaseConnectionInfo.
        Environment.SetEnvironmentVariable("SANDBOX_DataBaseConnectionInfo__Welrinix", "Data Source=127.0.0.1,14330");
        try
        {
            SandBoxManager.Reload();
            Assert.Equal("Data Source=127.0.0.1,14330", SandBoxManager.GetDataBaseConnectionInfo.Welrinix);
            // Overriding one entry leaves the file's other connection strings in place.
            Assert.Contains("Initial Catalog=Vita", SandBoxManager.GetDataBaseConnectionInfo.Vita);
        }
        finally
        {
            Environment.SetEnvironmentVariable("SANDBOX_DataBaseConnectionInfo__Welrinix", null);
            SandBoxManager.Reload();
        }
    }

    [Fact]
    public void LogsGoToTheLogFileWhenTheBrokerCannotBeReached()
    {
        // Port 1 leaves the broker unreachable, so publishing fails and the entry falls back to
        // the log file.
        Environment.SetEnvironmentVariable("SANDBOX_RabbitMqSettingInfo__Port", "1");
        try
        {
            SandBoxManager.Reload();
            var marker = Guid.NewGuid().ToString();
            Rabbit.CreateErrorLog(null, new InvalidOperationException(marker), null);
            Assert.Contains(File.ReadLines(Logger.LogFile), line => line.Contains("ErrorLog not published") && line.Contains(marker));
        }
        finally
        {
            Environment.SetEnvironmentVariable("SANDBOX_RabbitMqSettingInfo__Port", null);
            SandBoxManager.Reload();
        }
    }
}
