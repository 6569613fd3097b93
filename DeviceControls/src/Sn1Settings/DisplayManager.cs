using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Sn1Settings.Common;

namespace Sn1Settings
{
    /// <summary>
    /// Screen rotation, picture mode, desktop DPI and the number of displays.
    /// </summary>
    public class DisplayManager
    {
        private const int SM_CMONITORS = 80;
        private const int DEFAULT_DPI = 96;

        // Rotation lock: Enable = 1 lets the screen follow the device.
        private const string AutoRotationKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\AutoRotation";
        private const string AutoRotationValueName = "Enable";

        // The desktop DPI of the user, used from the next sign-in.
        private const string DesktopKeyName = @"Control Panel\Desktop";

        // The picture mode is the device's display setting, kept with the other settings.
        private const string DisplayKeyName = "Display";
        private const string DisplayAdjustmentValueName = "DisplayAdjustment";

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int nIndex);

        private static DisplayManager _instance = new DisplayManager();

        public static DisplayManager Instance
        {
            get { return _instance; }
        }

        private DisplayManager()
        {
        }

        /// <summary>
        /// 自動画面回転 1 = on, 0 = off
        /// </summary>
        public int RotationState
        {
            get
            {
                // The 64-bit view: this 32-bit process would otherwise read the WOW6432Node copy.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = baseKey.OpenSubKey(AutoRotationKeyName))
                {
                    object value = (key == null) ? null : key.GetValue(AutoRotationValueName);
                    return (value is int) ? (int)value : 1;
                }
            }
            set
            {
                // HKLM needs administrator rights.
                CommandUtils.ExecuteCommandAsSystemUser("reg",
                    "add \"HKLM\\" + AutoRotationKeyName + "\" /v " + AutoRotationValueName + " /t REG_DWORD /d " + value + " /f /reg:64");
            }
        }

        /// <summary>
        /// 画質 1 ～ 4. Only kept in the program's own settings: no Windows call applies it (the
        /// picture mode is the device's feature).
        /// </summary>
        public int DisplayAdjustment
        {
            get
            {
                int value;
                Parameters.GetValue(DisplayKeyName, DisplayAdjustmentValueName, out value, 0);
                return value;
            }
            set { Parameters.SetValue(DisplayKeyName, DisplayAdjustmentValueName, value); }
        }

        /// <summary>
        /// デスクトップの DPI (96 = 100%)
        /// </summary>
        public int DesktopDpi
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DesktopKeyName))
                {
                    object value = (key == null) ? null : key.GetValue("LogPixels");
                    return (value is int) ? (int)value : DEFAULT_DPI;
                }
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DesktopKeyName))
                {
                    // One scaling level for all displays, so that LogPixels is used.
                    key.SetValue("Win8DpiScaling", 1, RegistryValueKind.DWord);
                    key.SetValue("LogPixels", value, RegistryValueKind.DWord);
                }
            }
        }

        /// <summary>
        /// 接続されている画面の数
        /// </summary>
        public int ScreenCount
        {
            get { return GetSystemMetrics(SM_CMONITORS); }
        }
    }
}
