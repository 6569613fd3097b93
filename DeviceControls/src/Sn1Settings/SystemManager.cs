using System;
using System.Management;

namespace Sn1Settings
{
    /// <summary>
    /// Facts of the device from WMI.
    /// </summary>
    public class SystemManager
    {
        private static SystemManager _instance = new SystemManager();

        public static SystemManager Instance
        {
            get { return _instance; }
        }

        private SystemManager()
        {
        }

        /// <summary>
        /// BIOSのバージョン (Win32_BIOS.SMBIOSBIOSVersion)
        /// </summary>
        public string BiosVersion
        {
            get { return GetWmiValue("Win32_BIOS", "SMBIOSBIOSVersion"); }
        }

        /// <summary>
        /// 製造元
        /// </summary>
        internal string Manufacturer
        {
            get { return GetWmiValue("Win32_ComputerSystem", "Manufacturer"); }
        }

        /// <summary>
        /// モデル名
        /// </summary>
        internal string ModelName
        {
            get { return GetWmiValue("Win32_ComputerSystem", "Model"); }
        }

        /// <summary>
        /// シリアル番号
        /// </summary>
        internal string SerialNumber
        {
            get { return GetWmiValue("Win32_BIOS", "SerialNumber"); }
        }

        // The property of the first instance of the class, or "" when there is none.
        private static string GetWmiValue(string className, string propertyName)
        {
            using (var searcher = new ManagementObjectSearcher("SELECT " + propertyName + " FROM " + className))
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementBaseObject result in results)
                {
                    object value = result[propertyName];
                    return (value == null) ? "" : value.ToString().Trim();
                }
            }
            return "";
        }
    }
}
