using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SN1Assistant.Tests
{
    /// <summary>
    /// Runs DeviceControlMbn against the broadband stand-in, with its state file in a folder of
    /// each test's own.
    /// </summary>
    public class DeviceControlMbnTests : IDisposable
    {
        private readonly string tempFolder = Directory.CreateTempSubdirectory("mbn-tests-").FullName;

        private Dictionary<string, string> Environment()
        {
            return new Dictionary<string, string> { ["TMPDIR"] = tempFolder, ["MBN_STUB_ACCEPTED_APNS"] = "internet" };
        }

        public void Dispose()
        {
            Directory.Delete(tempFolder, true);
        }

        [Fact]
        public void ConnectsWithAnAcceptedApn()
        {
            var (exitCode, output) = ConsoleTool.Run("DeviceControlMbn", Environment(), "internet", "user", "pass", "MBN_AUTH_PROTOCOL_PAP");

            Assert.Equal(0, exitCode);
            // Carriage returns are stripped so the comparison holds for either line ending.
            Assert.Equal("Result: Succeeded\n", output.Replace("\r", ""));
        }

        [Fact]
        public void ConnectWithAnotherApnFailsAfterTheRetries()
        {
            var (exitCode, output) = ConsoleTool.Run("DeviceControlMbn", Environment(), "-d", "other.example", "user", "pass", "MBN_AUTH_PROTOCOL_CHAP");

            Assert.Equal(0, exitCode);
            Assert.Contains("Retry: 3\n", output.Replace("\r", ""));
            Assert.EndsWith("Result: Failed\n", output.Replace("\r", ""));
        }

        [Fact]
        public void StatusShowsTheConnectedProfile()
        {
            Assert.Equal("Status: Disconnected\n", ConsoleTool.Run("DeviceControlMbn", Environment(), "-s").Output.Replace("\r", ""));
            ConsoleTool.Run("DeviceControlMbn", Environment(), "internet", "user", "pass", "MBN_AUTH_PROTOCOL_PAP");

            var (exitCode, output) = ConsoleTool.Run("DeviceControlMbn", Environment(), "-s");

            Assert.Equal(0, exitCode);
            Assert.Equal("Status: Connected\nProfile: internet\n", output.Replace("\r", ""));
        }

        [Fact]
        public void WithoutArgumentsPrintsTheUsageAndExitsWithMinusOne()
        {
            var (exitCode, output) = ConsoleTool.Run("DeviceControlMbn", Environment());

            // On Unix a process exit code keeps only its low 8 bits, so -1 arrives as 255; the
            // sbyte cast turns it back into -1.
            Assert.Equal(-1, (sbyte)exitCode);
            Assert.StartsWith("usage:\n  DeviceControlMbn.exe -s\n", output.Replace("\r", ""));
        }
    }
}
