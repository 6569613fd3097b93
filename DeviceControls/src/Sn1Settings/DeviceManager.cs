using System;

namespace Sn1Settings
{
    /// <summary>
    /// The cradles the device sits in.
    /// </summary>
    public class DeviceManager
    {
        private static DeviceManager _instance = new DeviceManager();

        public static DeviceManager Instance
        {
            get { return _instance; }
        }

        private DeviceManager()
        {
        }

        /// <summary>
        /// 拡張クレードル: its wired LAN adapter is present.
        /// </summary>
        public bool hasIoCradle()
        {
            return NetworkManager.Instance.hasCradleWithLan();
        }

        /// <summary>
        /// 充電クレードル: the device is on external power.
        /// </summary>
        public bool hasChargingCradle()
        {
            return PowerManager.Instance.IsAcOnline;
        }
    }
}
