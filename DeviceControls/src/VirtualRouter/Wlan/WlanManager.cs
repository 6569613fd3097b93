using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using VirtualRouter.Wlan.WinAPI;

namespace VirtualRouter.Wlan
{
    /// <summary>
    /// Wraps the Windows WLAN API: hosted network settings and the station side (scan, connect,
    /// disconnect). The client handle is opened on first use and closed by Dispose.
    /// </summary>
    public class WlanManager : IDisposable
    {
        private IntPtr mClientHandle = IntPtr.Zero;

        public WlanManager()
        {
        }

        /// <summary>
        /// With initHostedNetwork the handle is opened at once and the hosted network settings are
        /// initialised, as needed after the WLAN service has been restarted.
        /// </summary>
        public WlanManager(bool initHostedNetwork)
        {
            if (initHostedNetwork)
            {
                try
                {
                    WLAN_HOSTED_NETWORK_REASON reason;
                    WlanApi.WlanHostedNetworkInitSettings(Handle, out reason, IntPtr.Zero);
                }
                catch (Win32Exception)
                {
                    // The service is not ready yet: the handle is opened again on first use.
                }
            }
        }

        private IntPtr Handle
        {
            get
            {
                if (mClientHandle == IntPtr.Zero)
                {
                    uint version;
                    IntPtr handle;
                    Check(WlanApi.WlanOpenHandle(WlanApi.WLAN_CLIENT_VERSION_VISTA, IntPtr.Zero, out version, out handle));
                    mClientHandle = handle;
                }
                return mClientHandle;
            }
        }

        private static void Check(uint result)
        {
            if (result != WlanApi.ERROR_SUCCESS)
            {
                throw new Win32Exception((int)result);
            }
        }

        private static void Check(uint result, WLAN_HOSTED_NETWORK_REASON reason)
        {
            if (result != WlanApi.ERROR_SUCCESS)
            {
                throw new Win32Exception((int)result, "Hosted network reason " + (int)reason);
            }
        }

        private Guid[] GetInterfaceGuids()
        {
            IntPtr list;
            Check(WlanApi.WlanEnumInterfaces(Handle, IntPtr.Zero, out list));
            try
            {
                int count = Marshal.ReadInt32(list);
                Guid[] guids = new Guid[count];
                for (int i = 0; i < count; i++)
                {
                    IntPtr item = IntPtr.Add(list, WlanApi.INTERFACE_LIST_HEADER_SIZE + i * WlanApi.INTERFACE_INFO_SIZE);
                    guids[i] = Marshal.PtrToStructure<Guid>(item);
                }
                return guids;
            }
            finally
            {
                WlanApi.WlanFreeMemory(list);
            }
        }

        private WLAN_HOSTED_NETWORK_STATUS QueryHostedNetworkStatus()
        {
            IntPtr status;
            Check(WlanApi.WlanHostedNetworkQueryStatus(Handle, out status, IntPtr.Zero));
            try
            {
                return Marshal.PtrToStructure<WLAN_HOSTED_NETWORK_STATUS>(status);
            }
            finally
            {
                WlanApi.WlanFreeMemory(status);
            }
        }

        private void SetHostedNetworkProperty(WLAN_HOSTED_NETWORK_OPCODE opCode, IntPtr data, int size)
        {
            WLAN_HOSTED_NETWORK_REASON reason;
            Check(WlanApi.WlanHostedNetworkSetProperty(Handle, opCode, (uint)size, data, out reason, IntPtr.Zero), reason);
        }

        /// <summary>
        /// True when the hosted network is neither running nor unavailable.
        /// </summary>
        public bool isHostedNetworkStateIdle
        {
            get
            {
                return QueryHostedNetworkStatus().HostedNetworkState == WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle;
            }
        }

        /// <summary>
        /// GUID of the hosted network's virtual adapter (the private side of ICS).
        /// </summary>
        public Guid HostedNetworkInterfaceGuid
        {
            get
            {
                return QueryHostedNetworkStatus().IPDeviceID;
            }
        }

        /// <summary>
        /// Asks every wireless interface to scan; results arrive later in the system's network list.
        /// </summary>
        public void scanWirelessLAN()
        {
            foreach (Guid guid in GetInterfaceGuids())
            {
                Guid id = guid;
                WlanApi.WlanScan(Handle, ref id, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Stores a WPA2-Personal profile named after the SSID on the first wireless interface and
        /// connects with it. True when both calls are accepted.
        /// </summary>
        public bool connetWirelessLAN(string ssid, string key)
        {
            Guid[] guids = GetInterfaceGuids();
            if (guids.Length == 0)
            {
                return false;
            }
            Guid id = guids[0];

            string name = SecurityElement.Escape(ssid);
            string profile =
                "<?xml version=\"1.0\"?>" +
                "<WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">" +
                "<name>" + name + "</name>" +
                "<SSIDConfig><SSID><name>" + name + "</name></SSID></SSIDConfig>" +
                "<connectionType>ESS</connectionType>" +
                "<connectionMode>manual</connectionMode>" +
                "<MSM><security>" +
                "<authEncryption><authentication>WPA2PSK</authentication><encryption>AES</encryption><useOneX>false</useOneX></authEncryption>" +
                "<sharedKey><keyType>passPhrase</keyType><protected>false</protected><keyMaterial>" + SecurityElement.Escape(key) + "</keyMaterial></sharedKey>" +
                "</security></MSM>" +
                "</WLANProfile>";

            uint reasonCode;
            if (WlanApi.WlanSetProfile(Handle, ref id, 0, profile, null, true, IntPtr.Zero, out reasonCode) != WlanApi.ERROR_SUCCESS)
            {
                return false;
            }

            WLAN_CONNECTION_PARAMETERS parameters = new WLAN_CONNECTION_PARAMETERS();
            parameters.wlanConnectionMode = WLAN_CONNECTION_MODE.wlan_connection_mode_profile;
            parameters.strProfile = ssid;
            parameters.dot11BssType = DOT11_BSS_TYPE.dot11_BSS_type_infrastructure;
            return WlanApi.WlanConnect(Handle, ref id, ref parameters, IntPtr.Zero) == WlanApi.ERROR_SUCCESS;
        }

        /// <summary>
        /// Disconnects every wireless interface.
        /// </summary>
        public void DisConnetWirelessLAN()
        {
            foreach (Guid guid in GetInterfaceGuids())
            {
                Guid id = guid;
                WlanApi.WlanDisconnect(Handle, ref id, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Sets the hosted network SSID (at most 32 bytes, longer throws) and peer limit; throws on
        /// failure.
        /// </summary>
        public void SetConnectionSettings(string ssid, int maxNumberOfPeers)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(ssid);

            WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS settings = new WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS();
            settings.hostedNetworkSSID.uSSIDLength = (uint)bytes.Length;
            settings.hostedNetworkSSID.ucSSID = new byte[32];
            Array.Copy(bytes, settings.hostedNetworkSSID.ucSSID, bytes.Length);
            settings.dwMaxNumberOfPeers = (uint)maxNumberOfPeers;

            int size = Marshal.SizeOf<WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS>();
            IntPtr data = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(settings, data, false);
                SetHostedNetworkProperty(WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_connection_settings, data, size);
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>
        /// Allows (or disallows) the hosted network, as "netsh wlan set hostednetwork mode=allow".
        /// Throws on failure.
        /// </summary>
        public void SetEnable(bool enable)
        {
            // The data is a BOOL.
            IntPtr data = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                Marshal.WriteInt32(data, enable ? 1 : 0);
                SetHostedNetworkProperty(WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_enable, data, sizeof(int));
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>
        /// Sets the WPA2 passphrase for this session only, as "keyusage=temporary". Throws on failure.
        /// </summary>
        public void SetSecondaryKey(string passPhrase)
        {
            // A passphrase is passed with its terminating null.
            byte[] key = Encoding.ASCII.GetBytes(passPhrase + "\0");
            WLAN_HOSTED_NETWORK_REASON reason;
            Check(WlanApi.WlanHostedNetworkSetSecondaryKey(Handle, (uint)key.Length, key, true, false, out reason, IntPtr.Zero), reason);
        }

        /// <summary>
        /// Starts the hosted network; it runs while this handle stays open. Throws on failure.
        /// </summary>
        public void StartHostedNetwork()
        {
            WLAN_HOSTED_NETWORK_REASON reason;
            Check(WlanApi.WlanHostedNetworkStartUsing(Handle, out reason, IntPtr.Zero), reason);
        }

        public void Dispose()
        {
            if (mClientHandle != IntPtr.Zero)
            {
                WlanApi.WlanCloseHandle(mClientHandle, IntPtr.Zero);
                mClientHandle = IntPtr.Zero;
            }
        }
    }
}
