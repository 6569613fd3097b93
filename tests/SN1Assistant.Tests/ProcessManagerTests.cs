/*
 * Starts a sleep process and checks that GetRunningProcesses(false) lists it with sleep as both
 * names and a path ending in /sleep, killing it in finally so it never outlives the test.
 */
using System.Diagnostics;
using Sn1Settings;
using Xunit;

namespace SN1Assistant.Tests
{
    public class ProcessManagerTests
    {
        [Fact]
        public void FindsAProcessTheTestStartedAmongTheRunningApplications()
        {
            using (Process sleeper = Process.Start("sleep", "60"))
            {
                try
                {
                    var processes = ProcessManager.Instance.GetRunningProcesses(false);

                    Assert.Contains(processes, apl => apl.AplName == "sleep" && apl.AplProcessName == "sleep"
                        && apl.AplPath.EndsWith("/sleep"));
                }
                finally
                {
                    sleeper.Kill();
                }
            }
        }
    }
}
