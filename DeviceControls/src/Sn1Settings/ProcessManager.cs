using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Sn1Settings.Common;
using VmControls;

namespace Sn1Settings
{
    /// <summary>
    /// The running applications, as the DeviceControlSystem helper lists them.
    /// </summary>
    public class ProcessManager
    {
        // The helper's apphost beside the program (CreateProcess adds ".exe" on Windows).
        private static readonly string COMMAND_NAME_SYSTEM = "DeviceControlSystem";

        private const string DISP_NAME = "DispName: ";
        private const string PROC_NAME = "ProcName: ";
        private const string PATH_NAME = "PathName: ";

        private static ProcessManager _instance = new ProcessManager();

        public static ProcessManager Instance
        {
            get { return _instance; }
        }

        private ProcessManager()
        {
        }

        /// <summary>
        /// The running applications with their icons.
        /// </summary>
        public List<StartupApl> RunningProcesses
        {
            get { return GetRunningProcesses(true); }
        }

        /// <summary>
        /// Runs the helper and turns each DispName/ProcName/PathName group it prints into a
        /// StartupApl. An empty list when the helper fails.
        /// </summary>
        /// <param name="withIcon">true to load each application's icon as well</param>
        public List<StartupApl> GetRunningProcesses(bool withIcon)
        {
            var processes = new List<StartupApl>();
            string[] lines;
            string command = Path.Combine(AppContext.BaseDirectory, COMMAND_NAME_SYSTEM);
            if (CommandUtils.ExecuteCommand(command, "", out lines) != 0)
            {
                return processes;
            }

            StartupApl apl = null;
            foreach (var line in lines)
            {
                if (line.StartsWith(DISP_NAME))
                {
                    apl = new StartupApl { StartupAplId = processes.Count, AplName = line.Substring(DISP_NAME.Length) };
                    processes.Add(apl);
                }
                else if (apl != null && line.StartsWith(PROC_NAME))
                {
                    apl.AplProcessName = line.Substring(PROC_NAME.Length);
                }
                else if (apl != null && line.StartsWith(PATH_NAME))
                {
                    apl.AplPath = line.Substring(PATH_NAME.Length);
                    if (withIcon)
                    {
                        SetIconImage(apl);
                    }
                }
            }
            return processes;
        }

        // Kept apart so that listing without icons never loads a WPF type.
        private static void SetIconImage(StartupApl apl)
        {
            try
            {
                using (Icon icon = Icon.ExtractAssociatedIcon(apl.AplPath))
                {
                    BitmapSource image = Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
                        System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    // Frozen so the screens can use an icon loaded on another thread.
                    image.Freeze();
                    apl.IconImage = image;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
