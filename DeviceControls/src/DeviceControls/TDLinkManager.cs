using System;
using System.Diagnostics;
using System.IO;

namespace DeviceControls
{
    /// <summary>
    /// Starts and stops the meeting application: the host on the base unit, the client on a
    /// joining unit. The paths are those of the meeting scene presets in SceneManager.
    /// </summary>
    public static class TDLinkManager
    {
        private const string TDLINK_FOLDER = "SHARP\\Touch Display Link";
        private const string TDLINK_HOST = "TouchDisplayLink.exe";
        private const string TDLINK_CLIENT = "TouchDisplayLinkClient.exe";
        private const int CLOSE_WAIT_MS = 5000;

        /// <summary>
        /// Starts the host (isBaseUnit) or the client application.
        /// </summary>
        /// <returns>The started process, or null if it could not be started.</returns>
        public static Process StartTDlink(bool isBaseUnit)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                TDLINK_FOLDER, isBaseUnit ? TDLINK_HOST : TDLINK_CLIENT);
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                var psi = new ProcessStartInfo(path);
                psi.UseShellExecute = true;
                psi.WorkingDirectory = Path.GetDirectoryName(path);
                return Process.Start(psi);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Closes the application started by StartTDlink; a null or ended process is ignored.
        /// </summary>
        public static void StopTDlink(Process process)
        {
            if (process == null)
            {
                return;
            }
            try
            {
                if (!process.HasExited)
                {
                    process.CloseMainWindow();
                    if (!process.WaitForExit(CLOSE_WAIT_MS))
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
