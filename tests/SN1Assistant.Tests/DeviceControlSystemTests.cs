/*
 * Starts a sleep process, runs the DeviceControlSystem helper and checks that its listing shows
 * that process's names and an absolute path, killing the sleeper even when an assertion fails.
 */
using System.Diagnostics;
using Xunit;

namespace SN1Assistant.Tests
{
    public class DeviceControlSystemTests
    {
        [Fact]
        public void ListsARunningProcessWithItsNameAndPath()
        {
            using (Process sleeper = Process.Start("sleep", "60"))
            {
                try
                {
                    var (exitCode, output) = ConsoleTool.Run("DeviceControlSystem");

                    Assert.Equal(0, exitCode);
                    Assert.Contains("DispName: sleep\nProcName: sleep\nPathName: /", output.Replace("\r", ""));
                }
                finally
                {
                    sleeper.Kill();
                }
            }
        }
    }
}
