/*
 * Declares wlanapi.dll functions and the structs and enums they exchange, plus a helper that
 * prints MAC addresses. Every WlanApi function except WlanFreeMemory returns a Win32 error code,
 * which callers compare with ERROR_SUCCESS. The client handle from WlanOpenHandle is passed to
 * each later call and released with WlanCloseHandle. Buffers that the API allocates come back as
 * IntPtr, are read by offset or with Marshal.PtrToStructure, then go to WlanFreeMemory. The
 * structs are sequential, so their field order must keep the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace VirtualRouter.Wlan.WinAPI
{
    // Declarations from wlanapi.h / windot11.h, only those WlanManager and WlanStation use.

    [StructLayout(LayoutKind.Sequential)]
    public struct DOT11_MAC_ADDRESS
    {
        /// <summary>
        /// The six address bytes in the order the native struct holds them; ConvertToString prints
        /// them in this same order.
        /// </summary>
        public byte one;
        public byte two;
        public byte three;
        public byte four;
        public byte five;
        public byte six;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DOT11_SSID
    {
        public uint uSSIDLength;
        /// <summary>
        /// The SSID is marshaled inline as a fixed 32-byte block, so uSSIDLength says how many of
        /// those bytes are the name, e.g. 3 for "Lab".
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ucSSID;
    }

    public enum DOT11_BSS_TYPE
    {
        dot11_BSS_type_infrastructure = 1,
        dot11_BSS_type_independent = 2,
        dot11_BSS_type_any = 3
    }

    public enum WLAN_CONNECTION_MODE
    {
        wlan_connection_mode_profile = 0,
        /// <summary>
        /// Members without a value count up from the one before, so temporary_profile is 1 and
        /// invalid is 5; the order must match the native enum.
        /// </summary>
        wlan_connection_mode_temporary_profile,
        wlan_connection_mode_discovery_secure,
        wlan_connection_mode_discovery_unsecure,
        wlan_connection_mode_auto,
        wlan_connection_mode_invalid
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WLAN_CONNECTION_PARAMETERS
    {
        public WLAN_CONNECTION_MODE wlanConnectionMode;
        /// <summary>
        /// Marshaled as a pointer to a UTF-16 string; in profile mode it names a profile already
        /// stored, for example by WlanSetProfile.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string strProfile;
        /// <summary>
        /// IntPtr.Zero when the SSID and BSSID list are not given.
        /// </summary>
        public IntPtr pDot11Ssid;
        public IntPtr pDesiredBssidList;
        public DOT11_BSS_TYPE dot11BssType;
        public uint dwFlags;
    }

    public enum WLAN_HOSTED_NETWORK_STATE
    {
        wlan_hosted_network_unavailable = 0,
        wlan_hosted_network_idle,
        wlan_hosted_network_active
    }

    public enum WLAN_HOSTED_NETWORK_OPCODE
    {
        wlan_hosted_network_opcode_connection_settings = 0,
        wlan_hosted_network_opcode_security_settings,
        wlan_hosted_network_opcode_station_profile,
        wlan_hosted_network_opcode_enable
    }

    public enum WLAN_HOSTED_NETWORK_REASON
    {
        /// <summary>
        /// Only success is named; any other reason is reported by its number.
        /// </summary>
        wlan_hosted_network_reason_success = 0
    }

    public enum WLAN_HOSTED_NETWORK_PEER_AUTH_STATE
    {
        wlan_hosted_network_peer_state_invalid = 0,
        wlan_hosted_network_peer_state_authenticated
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WLAN_HOSTED_NETWORK_PEER_STATE
    {
        public DOT11_MAC_ADDRESS PeerMacAddress;
        public WLAN_HOSTED_NETWORK_PEER_AUTH_STATE PeerAuthState;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS
    {
        public DOT11_SSID hostedNetworkSSID;
        public uint dwMaxNumberOfPeers;
    }

    /// <summary>
    /// Head of WLAN_HOSTED_NETWORK_STATUS, up to the variable peer list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WLAN_HOSTED_NETWORK_STATUS
    {
        public WLAN_HOSTED_NETWORK_STATE HostedNetworkState;
        public Guid IPDeviceID;
        public DOT11_MAC_ADDRESS wlanHostedNetworkAddress;
        public int dot11PhyType;
        public uint ulChannelFrequency;
        /// <summary>
        /// The count of WLAN_HOSTED_NETWORK_PEER_STATE items that follow this head in the same
        /// buffer; PtrToStructure reads only the head.
        /// </summary>
        public uint dwNumberOfPeers;
    }

    public static class WlanApi
    {
        public const uint WLAN_CLIENT_VERSION_VISTA = 2;
        public const uint ERROR_SUCCESS = 0;

        // WLAN_INTERFACE_INFO_LIST: two DWORDs, then WLAN_INTERFACE_INFO items
        // (GUID, WCHAR[256] description, WLAN_INTERFACE_STATE).
        public const int INTERFACE_LIST_HEADER_SIZE = 8;
        /// <summary>
        /// A 16-byte GUID, 256 UTF-16 characters (512 bytes) and a 4-byte state make 532 bytes per
        /// item, so item 1 starts at 8 + 532 = 540 and begins with its GUID.
        /// </summary>
        public const int INTERFACE_INFO_SIZE = 16 + 512 + 4;

        [DllImport("wlanapi.dll")]
        public static extern uint WlanOpenHandle(uint dwClientVersion, IntPtr pReserved, out uint pdwNegotiatedVersion, out IntPtr phClientHandle);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanCloseHandle(IntPtr hClientHandle, IntPtr pReserved);

        /// <summary>
        /// Releases the buffers that WlanEnumInterfaces and WlanHostedNetworkQueryStatus return;
        /// WlanManager calls it in a finally block once it has read them.
        /// </summary>
        [DllImport("wlanapi.dll")]
        public static extern void WlanFreeMemory(IntPtr pMemory);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanEnumInterfaces(IntPtr hClientHandle, IntPtr pReserved, out IntPtr ppInterfaceList);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanScan(IntPtr hClientHandle, ref Guid pInterfaceGuid, IntPtr pDot11Ssid, IntPtr pIeData, IntPtr pReserved);

        /// <summary>
        /// CharSet.Unicode sends the profile XML and the security string as UTF-16.
        /// </summary>
        [DllImport("wlanapi.dll", CharSet = CharSet.Unicode)]
        public static extern uint WlanSetProfile(IntPtr hClientHandle, ref Guid pInterfaceGuid, uint dwFlags, string strProfileXml, string strAllUserProfileSecurity, bool bOverwrite, IntPtr pReserved, out uint pdwReasonCode);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanConnect(IntPtr hClientHandle, ref Guid pInterfaceGuid, ref WLAN_CONNECTION_PARAMETERS pConnectionParameters, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanDisconnect(IntPtr hClientHandle, ref Guid pInterfaceGuid, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanHostedNetworkInitSettings(IntPtr hClientHandle, out WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanHostedNetworkSetProperty(IntPtr hClientHandle, WLAN_HOSTED_NETWORK_OPCODE OpCode, uint dwDataSize, IntPtr pvData, out WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved);

        /// <summary>
        /// dwKeyLength is the byte count of pucKeyData; bIsPassPhrase chooses between a passphrase
        /// and a raw key, and bPersistent whether the key outlives the session.
        /// </summary>
        [DllImport("wlanapi.dll")]
        public static extern uint WlanHostedNetworkSetSecondaryKey(IntPtr hClientHandle, uint dwKeyLength, byte[] pucKeyData, bool bIsPassPhrase, bool bPersistent, out WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanHostedNetworkQueryStatus(IntPtr hClientHandle, out IntPtr ppWlanHostedNetworkStatus, IntPtr pvReserved);

        [DllImport("wlanapi.dll")]
        public static extern uint WlanHostedNetworkStartUsing(IntPtr hClientHandle, out WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved);
    }

    public static class WlanUtils
    {
        /// <summary>
        /// Six uppercase hex pairs joined by ':', e.g. "00:1A:2B:3C:4D:5E".
        /// </summary>
        public static string ConvertToString(DOT11_MAC_ADDRESS mac)
        {
            // X2 pads every byte to two uppercase hex digits, so 10 prints as "0A".
            return string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", mac.one, mac.two, mac.three, mac.four, mac.five, mac.six);
        }
    }
}
