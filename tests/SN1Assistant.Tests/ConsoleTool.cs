using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace SN1Assistant.Tests
{
    /// <summary>
    /// Runs one of the console helpers that the build copies beside the tests, as DeviceControls runs them.
    /// </summary>
    internal static class ConsoleTool
    {
        internal static (int ExitCode, string Output) Run(string name, params string[] args)
        {
            return Run(name, null, args);
        }

        /// <summary>
        /// Runs the helper with extra environment variables (null for none).
        /// </summary>
        internal static (int ExitCode, string Output) Run(string name, IDictionary<string, string> environment, params string[] args)
        {
            var info = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
            if (environment != null)
            {
                foreach (KeyValuePair<string, string> variable in environment)
                {
                    info.Environment[variable.Key] = variable.Value;
                }
            }
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, name + ".dll"));
            foreach (string arg in args)
            {
                info.ArgumentList.Add(arg);
            }
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output);
            }
        }
    }
}
