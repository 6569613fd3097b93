using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;

namespace Sn1Settings.Common
{
    /// <summary>
    /// Runs console tools (netsh, powershell, arp, reg, net, DeviceControlMbn) without a window.
    /// </summary>
    public static class CommandUtils
    {
        [DllImport("kernel32.dll")]
        private static extern uint GetOEMCP();

        private static readonly Encoding ConsoleEncoding = GetConsoleEncoding();

        /// <summary>
        /// Runs the tool hidden and waits for it.
        /// </summary>
        /// <returns>The exit code, or -1 if the tool could not be started.</returns>
        public static int ExecuteCommand(string file, string args)
        {
            string[] lines;
            return ExecuteCommand(file, args, out lines);
        }

        /// <summary>
        /// Runs the tool hidden and waits for it. lines gets its output lines (stdout, then
        /// stderr) without CR/LF, decoded in the console's code page.
        /// </summary>
        /// <returns>The exit code, or -1 if the tool could not be started.</returns>
        public static int ExecuteCommand(string file, string args, out string[] lines)
        {
            lines = new string[0];
            var psi = new ProcessStartInfo(file, args);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.StandardOutputEncoding = ConsoleEncoding;
            psi.StandardErrorEncoding = ConsoleEncoding;
            try
            {
                using (var process = Process.Start(psi))
                {
                    // stderr is read on another thread so that neither pipe fills up.
                    var error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    var all = new List<string>(SplitLines(output));
                    all.AddRange(SplitLines(error.Result));
                    lines = all.ToArray();
                    return process.ExitCode;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Runs the tool with administrator rights and waits for it.
        /// </summary>
        public static int ExecuteCommandAsSystemUser(string file, string args)
        {
            string[] lines;
            return ExecuteCommandAsSystemUser(file, args, out lines);
        }

        /// <summary>
        /// Runs the tool with administrator rights and waits for it. When this process is
        /// elevated already the tool is started directly; otherwise it is started elevated
        /// (runas) through cmd.exe, which redirects its output to a temporary file.
        /// </summary>
        /// <returns>The exit code, or -1 if the tool could not be started.</returns>
        public static int ExecuteCommandAsSystemUser(string file, string args, out string[] lines)
        {
            if (IsElevated())
            {
                return ExecuteCommand(file, args, out lines);
            }

            lines = new string[0];
            string outFile = Path.GetTempFileName();
            try
            {
                var psi = new ProcessStartInfo("cmd.exe",
                    "/s /c \"" + file + " " + args + " > \"" + outFile + "\" 2>&1\"");
                psi.UseShellExecute = true;
                psi.Verb = "runas";
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                using (var process = Process.Start(psi))
                {
                    process.WaitForExit();
                    lines = SplitLines(File.ReadAllText(outFile, ConsoleEncoding));
                    return process.ExitCode;
                }
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                try
                {
                    File.Delete(outFile);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The code page the tools write in: a hidden console gets the OEM code page
        /// (932 on Japanese Windows).
        /// </summary>
        private static Encoding GetConsoleEncoding()
        {
            if (!OperatingSystem.IsWindows())
            {
                return new UTF8Encoding(false);
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            return Encoding.GetEncoding((int)GetOEMCP());
        }

        private static bool IsElevated()
        {
            if (!OperatingSystem.IsWindows())
            {
                return true;
            }
            using (var identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        private static string[] SplitLines(string text)
        {
            var list = new List<string>(text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            if (list.Count > 0 && list[list.Count - 1].Length == 0)
            {
                list.RemoveAt(list.Count - 1);
            }
            return list.ToArray();
        }
    }
}
