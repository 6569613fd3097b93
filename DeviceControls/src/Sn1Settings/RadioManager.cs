using System;
using System.Linq;
using Microsoft.Win32;
using RadioChangeState;
using Sn1Settings.Common;
using VmControls;
using Windows.Devices.Radios;

namespace Sn1Settings
{
    /// <summary>
    /// The radios of the device. Every state is 0 = on, 1 = off. Wi-Fi and NFC go through the
    /// device's radio DLL, LTE and Bluetooth through Windows.Devices.Radios, GPS is the
    /// Windows location switch.
    /// </summary>
    public class RadioManager
    {
        private const int RADIO_ON = 0;
        private const int RADIO_OFF = 1;

        // The device-wide location switch (Settings > Privacy > Location).
        private const string LocationKeyName = @"SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\location";
        private const string LocationValueName = "Value";

        private static RadioManager _instance = new RadioManager();

        public static RadioManager Instance
        {
            get { return _instance; }
        }

        private RadioManager()
        {
        }

        /// <summary>
        /// 無線LAN
        /// </summary>
        public int WlanState
        {
            get { return ToRadioState(RadioChangeStateClass.getWlanState()); }
            set { RadioChangeStateClass.setWlanState(value); }
        }

        /// <summary>
        /// LTE
        /// </summary>
        public int WwanState
        {
            get { return GetRadioState(RadioKind.MobileBroadband); }
            set { SetRadioState(RadioKind.MobileBroadband, value); }
        }

        /// <summary>
        /// Bluetooth
        /// </summary>
        public int BtState
        {
            get { return GetRadioState(RadioKind.Bluetooth); }
            set { SetRadioState(RadioKind.Bluetooth, value); }
        }

        /// <summary>
        /// GPS
        /// </summary>
        public int GpsState
        {
            get
            {
                // The 64-bit view: this 32-bit process would otherwise read the WOW6432Node copy.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                using (RegistryKey key = baseKey.OpenSubKey(LocationKeyName))
                {
                    string value = (key == null) ? null : key.GetValue(LocationValueName) as string;
                    return (value == "Deny") ? RADIO_OFF : RADIO_ON;
                }
            }
            set
            {
                // HKLM needs administrator rights.
                CommandUtils.ExecuteCommandAsSystemUser("reg",
                    "add \"HKLM\\" + LocationKeyName + "\" /v " + LocationValueName + " /t REG_SZ /d " +
                    ((value == RADIO_ON) ? "Allow" : "Deny") + " /f /reg:64");
            }
        }

        /// <summary>
        /// NFC
        /// </summary>
        public int NfcState
        {
            get { return ToRadioState(RadioChangeStateClass.getNfcState()); }
            set { RadioChangeStateClass.setNfcState(value); }
        }

        /// <summary>
        /// Reads every radio again and shows it on the quick settings.
        /// </summary>
        public void UpdateDeviceState()
        {
            var vm = QuickSettingViewModel.Instance;
            vm.WiFiStatus = ToStatus(WlanState);
            vm.LteStatus = ToStatus(WwanState);
            vm.BluetoothStatus = ToStatus(BtState);
            vm.GpsStatus = ToStatus(GpsState);
            vm.NfcStatus = ToStatus(NfcState);
        }

        private static SetLongTimeStatus ToStatus(int state)
        {
            return (state == RADIO_ON) ? SetLongTimeStatus.On : SetLongTimeStatus.Off;
        }

        // The DLL's DEVICE_RADIO_STATE: on (also when the hardware switch cannot be used) or off.
        private static int ToRadioState(int deviceRadioState)
        {
            switch ((RadioChangeStateClass.DEVICE_RADIO_STATE)deviceRadioState)
            {
            case RadioChangeStateClass.DEVICE_RADIO_STATE.DRS_RADIO_ON:
            case RadioChangeStateClass.DEVICE_RADIO_STATE.DRS_HW_RADIO_ON_UNCONTROLLABLE:
                return RADIO_ON;
            default:
                return RADIO_OFF;
            }
        }

        private static Radio FindRadio(RadioKind kind)
        {
            Radio.RequestAccessAsync().AsTask().GetAwaiter().GetResult();
            var radios = Radio.GetRadiosAsync().AsTask().GetAwaiter().GetResult();
            return radios.FirstOrDefault(r => r.Kind == kind);
        }

        // A device without the radio reads as off.
        private static int GetRadioState(RadioKind kind)
        {
            Radio radio = FindRadio(kind);
            return (radio != null && radio.State == RadioState.On) ? RADIO_ON : RADIO_OFF;
        }

        private static void SetRadioState(RadioKind kind, int state)
        {
            Radio radio = FindRadio(kind);
            if (radio != null)
            {
                radio.SetStateAsync((state == RADIO_ON) ? RadioState.On : RadioState.Off).AsTask().GetAwaiter().GetResult();
            }
        }
    }
}
