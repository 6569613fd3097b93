using Microsoft.Win32;

namespace DeviceControls
{
    public static class RegistryManager
    {
        private const string DESKTOP_KEY = @"Control Panel\Desktop";

        /// <summary>
        /// HKCU\Control Panel\Desktop\Win8DpiScaling (1 = one scaling level for all displays),
        /// or defaultValue when the value is missing.
        /// </summary>
        public static int GetWin8DpiScaling(int defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DESKTOP_KEY))
            {
                if (key == null)
                {
                    return defaultValue;
                }
                object value = key.GetValue("Win8DpiScaling");
                if (value is int)
                {
                    return (int)value;
                }
                return defaultValue;
            }
        }
    }
}
