using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using VmControls;

namespace DeviceControls
{
    /// <summary>
    /// Model checks and device facts the panel reads at start-up.
    /// </summary>
    public static partial class StartupApi
    {
        private const int SIPCM_OCEANS = 100;
        private const int HORZSIZE = 4;
        private const int VERTSIZE = 6;

        [DllImport("ShInstallPrep32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SIPCheckFamily(int model);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        private static bool? isOceans;

        /// <summary>
        /// True on the OCEANS model family (the vendor's family check that App runs at start-up).
        /// </summary>
        public static bool IsOceans()
        {
            if (!isOceans.HasValue)
            {
                isOceans = SIPCheckFamily(SIPCM_OCEANS);
            }
            return isOceans.Value;
        }

        /// <summary>
        /// The place types a network profile is tagged with (NetworkProfileData.SceneTypeId), named
        /// as the preset scenes name them in NetworkSettingProfileName (LanguageResources SCENE_EDIT_NETWORK_PRF_*).
        /// </summary>
        public static List<SceneTypeData> GetSceneTypeList()
        {
            string[] names = new string[]
            {
                "オフィス", "外出先", "ホーム", "モバイル", "その他"
            };
            var list = new List<SceneTypeData>();
            for (int i = 0; i < names.Length; i++)
            {
                list.Add(new SceneTypeData { SceneTypeId = i + 1, SceneTypeName = names[i] });
            }
            return list;
        }

        /// <summary>
        /// The physical size of the primary display in millimetres.
        /// </summary>
        public static DisplaySize GetDisplaySize()
        {
            var size = new DisplaySize();
            IntPtr hdc = GetDC(IntPtr.Zero);
            try
            {
                size.Width = GetDeviceCaps(hdc, HORZSIZE);
                size.Height = GetDeviceCaps(hdc, VERTSIZE);
            }
            finally
            {
                ReleaseDC(IntPtr.Zero, hdc);
            }
            return size;
        }
    }
}
