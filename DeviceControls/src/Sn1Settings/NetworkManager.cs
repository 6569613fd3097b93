/*
 * Reads and changes a device's network settings by running netsh, PowerShell, reg.exe and a mobile
 * broadband command, and by querying WMI. The IPv4 and IPv6 address and DNS methods follow one
 * path: GetNetworkAdapterIndex turns an adapter type into an interface index, a netsh or
 * PowerShell command runs against that index, and its text output is parsed line by line against
 * English or Japanese labels. The proxy properties read and write the current user's registry
 * through two keys opened when the instance is built, and raise property-change notifications. The
 * printer methods use WMI, the wireless members use netsh wlan, and the LTE members drive the
 * mobile broadband command with retries. One instance is created during static initialization and
 * Terminate drops it.
 */
using DeviceControls;
using Sn1Settings.Common;
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Sn1Settings
{
    /// <summary>
    /// One shared instance serves all callers. Its dictionaries cache adapter lookups for the life
    /// of the instance, and the two registry keys used by the proxy properties are opened once,
    /// when the instance is created.
    /// </summary>
    public class NetworkManager : VmControls.VmBase
    {
        /// <summary>
        /// External command run through CommandUtils.ExecuteCommand. SetCustomLte passes it the
        /// quoted profile arguments, and IsDefaultLte passes "-s" and scans what it prints.
        /// </summary>
        private static readonly string COMMAND_NAME_MBN = "DeviceControlMbn";

        /// <summary>
        /// Return values of the uint methods (GetPrinters and the other printer calls).
        /// </summary>
        public static class Status
        {
            /// <summary>
            /// The printer methods return this on success. They return 0x80000000 when nothing
            /// matched, and SetDefaultPrinter can also pass on the WMI method's own return value.
            /// </summary>
            public const uint Success = 0;
        }

        /// <summary>
        /// Key of the cached index table. GetNetworkAdapterIndex handles ETHERNET with its own list
        /// and looks up both WLAN and LTE with the wireless description list.
        /// </summary>
        public enum NetworkType : int
        {
            ETHERNET = 0,
            WLAN = 1,
            LTE = 2
        }

        /// <summary>
        /// Descriptions are compared as prefixes of each adapter's WMI description, so an adapter
        /// whose description has a trailing instance suffix still matches.
        /// </summary>
        private static string ETHERNET_DEVICE_NAME_SN1 = "Realtek USB FE Family Controller";

        private static string WLAN_DEVICE_NAME_SN1 = "Broadcom 802.11abgn Wireless SDIO Adapter";
        private static string WLAN_DEVICE_NAME_OCEANS = "Intel(R) Dual Band Wireless-AC 7260";
        /// <summary>
        /// The private constructor fills both lists according to the model. When
        /// StartupApi.IsOceans() is true the Ethernet list stays empty, so every Ethernet lookup
        /// fails on that model.
        /// </summary>
        private static List<string> ETHERNET_DEVICE_NAME = new List<string>();
        private static List<string> WLAN_DEVICE_NAME = new List<string>();
        /// <summary>
        /// Registry path prefix with a trailing backslash. SetIPv4Address appends the adapter GUID
        /// read from WMI to build the per-interface key it passes to reg.exe.
        /// </summary>
        private const string EnableDhcpSubKeyName = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\";
        /// <summary>
        /// Lets Terminate return early when the instance has already been shut down.
        /// </summary>
        private bool _isValid;
        /// <summary>
        /// Static initializers run in textual order, so the two device-name lists above must be
        /// declared before this line. The constructor adds to them and would hit null lists if this
        /// field came first. Instance field initializers, including the registry keys opened
        /// further down, run before the constructor body.
        /// </summary>
        private static NetworkManager _instance = new NetworkManager();

        /// <summary>
        /// Every lookup rechecks the cached index against the current interface list, so a stale
        /// entry is searched again instead of being used.
        /// </summary>
        private Dictionary<NetworkType, string> _interfaceIndexes = new Dictionary<NetworkType, string>();
        /// <summary>
        /// Maps an interface index to its WMI NetConnectionID. Entries are never removed, so a
        /// renamed connection keeps its old name for as long as this instance lives.
        /// </summary>
        private Dictionary<string, string> _interfaceNames = new Dictionary<string, string>();
        private Dictionary<string, string> _interfaceGuid = new Dictionary<string, string>();

        /// <summary>
        /// Yields null once Terminate has run, and nothing in this class builds a replacement, so
        /// callers must not use it after that.
        /// </summary>
        public static NetworkManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Runs once, during static initialization, because the constructor is private and only the
        /// _instance initializer calls it.
        /// </summary>
        private NetworkManager()
        {
            if (StartupApi.IsOceans())
            {
                // モデルが Oceans の場合は無線名が Intel(R) Dual Band Wireless-AC 7260 となる
                WLAN_DEVICE_NAME.Add(WLAN_DEVICE_NAME_OCEANS);
            }
            else
            {
                ETHERNET_DEVICE_NAME.Add(ETHERNET_DEVICE_NAME_SN1);
                WLAN_DEVICE_NAME.Add(WLAN_DEVICE_NAME_SN1);
            }
            // Terminate checks this flag, so a second Terminate call does nothing.
            _isValid = true;
        }

        /// <summary>
        /// Marks the shared instance invalid and drops it. A repeated call, or a call when the
        /// instance is already gone, returns at once.
        /// </summary>
        public static void Terminate()
        {
            if (_instance == null || !_instance._isValid)
            {
                return;
            }

            _instance._isValid = false;
            _instance = null;
        }

        #region IPv4 アドレス設定関連
        /// <summary>
        /// CUSTOM_LTE_RETRY_INTERVAL is the wait in milliseconds between output lines in
        /// CustomLteCommand.ExecuteAsync. With a maximum count of 3, the do-while there runs the
        /// command at most four times.
        /// </summary>
        private static readonly int CUSTOM_LTE_RETRY_INTERVAL = 10000;
        private static readonly int CUSTOM_LTE_RETRY_MAX_COUNT = 3;

        /// <summary>
        /// 指定したネットワークアダプタの IP アドレス設定を取得します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">(out) DHCP 有効無効状態</param>
        /// <param name="address">(out) IP アドレス</param>
        /// <param name="netmask">(out) サブネットマスク</param>
        /// <param name="gateway">(out) ゲートウェイ アドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、取得処理は成功しています。
        /// 結果が 0 未満の場合、取得処理で失敗しています。
        /// </returns>
        public int GetIPv4Address(NetworkType type, out bool dhcp,
        out string address, out string netmask, out string gateway)
        {
            // The outputs start as DHCP with empty strings, so a failed adapter lookup or
            // PowerShell run reports DHCP and never leaves a value unassigned.
            dhcp = true;
            address = "";
            netmask = "";
            gateway = "";

            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            // Each step runs only while the result is not negative, so the caller sees the code of
            // the first step that failed.
            if (0 <= result)
            {
                result = GetIPv4AddressFromPowerShell(interfaceIndex,
                    ref dhcp, ref address, ref netmask);
            }

            if (0 <= result && !dhcp)
            {
                result = GetIPv4GatewayFromPowerShell(interfaceIndex, ref gateway);
            }

            return result;
        }

        /// <summary>
        /// 指定したネットワークアダプタの IP アドレス設定を設定します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">DHCP 有効無効状態</param>
        /// <param name="address">IP アドレス</param>
        /// <param name="netmask">サブネットマスク</param>
        /// <param name="gateway">ゲートウェイ アドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、設定処理は成功しています。
        /// 結果が 0 未満の場合、設定処理が失敗しています。
        /// </returns>
        public int SetIPv4Address(NetworkType type, bool dhcp, string address,
        string netmask, string gateway)
        {
            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            if (0 <= result)
            {
                // Switching to DHCP returns early, without netsh or registry changes, when the
                // interface has no manual IPv4 address. The return code of this check is ignored;
                // if the query fails, cur_dhcp stays false and the full switch runs.
                if (dhcp)
                {
                    bool cur_dhcp = false;
                    string cur_address = null;
                    string cur_netmask = null;

                    GetIPv4AddressFromPowerShell(interfaceIndex,
                        ref cur_dhcp, ref cur_address, ref cur_netmask);
                    if (cur_dhcp)
                    {
                        return result;
                    }
                }
                string config_args;
                // The interface index goes into netsh's name argument. The DHCP form needs only
                // the source, while the static form sets address, mask and gateway together in one
                // command.
                if (dhcp)
                {
                    config_args = "interface ipv4 set address name=\"" + interfaceIndex +
                        "\" source=dhcp";
                }
                else
                {
                    // Each static value must consist only of address characters before it goes
                    // into the command line. A value that fails returns -1 and nothing is changed;
                    // a null value passes the check.
                    if (!IsAddressArgument(address) || !IsAddressArgument(netmask) ||
                        !IsAddressArgument(gateway))
                    {
                        return -1;
                    }
                    config_args = "interface ipv4 set address name=\"" + interfaceIndex +
                        "\" source=static address=" + address +
                        " mask=" + netmask + " gateway=" + gateway;
                }
                CommandUtils.ExecuteCommandAsSystemUser("netsh", config_args);

                // After the switch to DHCP, reg.exe runs as the system user. It sets EnableDHCP to
                // 1 under the interface's Tcpip key and deletes that key's DisableDhcpOnConnect
                // value. The key path comes from EnableDhcpSubKeyName plus the GUID read through
                // WMI.
                if (dhcp)
                {
                    string interfaceGuid;
                    GetNetworkAdapterGuid(interfaceIndex, out interfaceGuid);

                    var componentKeyName = EnableDhcpSubKeyName + interfaceGuid;
                    CommandUtils.ExecuteCommandAsSystemUser("reg",
                        @"add " + componentKeyName + @" /v EnableDHCP /t REG_DWORD /d 1 /f");
                    CommandUtils.ExecuteCommandAsSystemUser("reg",
                        @"delete " + componentKeyName + @" /v DisableDhcpOnConnect /f");
                }
            }

            return result;
        }

        /// <summary>
        /// 指定したネットワークアダプタの DNS サーバー設定を取得します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">(out) DHCP 有効無効状態</param>
        /// <param name="primary">(out) プライマリ DNS サーバーアドレス</param>
        /// <param name="secondary">(out) セカンダリ DNS サーバーアドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、取得処理は成功しています。
        /// 結果が 0 未満の場合、取得処理で失敗しています。
        /// </returns>
        public int GetIPv4DnsServers(NetworkType type, out bool dhcp,
        out string primary, out string secondary)
        {
            dhcp = true;
            primary = "";
            secondary = "";

            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            // Here the DHCP flag comes from the DNS listing. When that listing says none, the flag
            // falls back to whether a manual address exists.
            if (0 <= result)
            {
                result = GetIPv4DnsDhcpStatus(interfaceIndex,
                    ref dhcp, ref primary, ref secondary);
            }

            return result;
        }

        /// <summary>
        /// 指定したネットワークアダプタの DNS サーバー設定を設定します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">DHCP 有効無効状態</param>
        /// <param name="primary">プライマリ DNS サーバーアドレス</param>
        /// <param name="secondary">セカンダリ DNS サーバーアドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、設定処理は成功しています。
        /// 結果が 0 未満の場合、設定処理が失敗しています。
        /// </returns>
        public int SetIPv4DnsServers(NetworkType type, bool dhcp,
        string primary, string secondary)
        {
            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            if (0 <= result)
            {
                // DHCP resets the DNS source through netsh; otherwise SetIPv4DnsStatic validates
                // and writes one or two servers. Either way, the netsh exit code becomes this
                // method's result.
                if (dhcp)
                {
                    result = SetIPv4DnsDhcp(interfaceIndex);
                }
                else
                {
                    result = SetIPv4DnsStatic(interfaceIndex, primary, secondary);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads get-netipaddress output in list form. Each "Key : Value" line updates the record
        /// being collected, and any line that does not match, such as the blank line between
        /// records, closes it. A closed record whose PrefixOrigin is Manual is taken and parsing
        /// stops; records with any other origin are discarded. A record counts only when a
        /// non-matching line follows it.
        /// </summary>
        private int GetIPv4AddressFromPowerShell(string interfaceIndex,
            ref bool dhcp, ref string v4Address, ref string v4Netmask)
        {
            dhcp = false;
            v4Address = null;
            int prefix = 0;

            string[] results;
            int result = CommandUtils.ExecuteCommand("powershell",
                "get-netipaddress -addressfamily ipv4 -interfaceindex " + interfaceIndex,
                out results);

            if (result == 0)
            {
                string cur_address = null;
                int cur_prefix = -1;
                string cur_origin = null;
                foreach (string s in results)
                {
                    var m = Regex.Match(s, @"^(\S+)\s*:\s*(.*\S+)\s*$");
                    if (m.Success && 3 == m.Groups.Count)
                    {
                        string key = m.Groups[1].Value;
                        string value = m.Groups[2].Value;
                        switch (key)
                        {
                            case "IPAddress":
                                cur_address = value;
                                break;
                            case "PrefixLength":
                                // byte.Parse limits the prefix to 0 through 255. A larger or
                                // non-numeric value throws, and the exception leaves this method.
                                cur_prefix = byte.Parse(value);
                                break;
                            case "PrefixOrigin":
                                cur_origin = value;
                                break;
                        }
                    }
                    else
                    {
                        if (cur_origin != "Manual")
                        {
                            // DHCP の結果は除く
                            cur_address = null;
                            cur_prefix = -1;
                            cur_origin = null;
                        }
                        else
                        {
                            v4Address = cur_address;
                            prefix = cur_prefix;
                            break;
                        }
                    }
                }

                dhcp = (v4Address == null);
                GetNetmaskFromPrefix(prefix, ref v4Netmask);
            }

            return result;
        }

        private int GetIPv4GatewayFromPowerShell(string interfaceIndex, ref string v4Gateway)
        {
            int result = -1;

            string[] results;
            if (CommandUtils.ExecuteCommand("powershell",
                "get-netroute -addressfamily ipv4 -interfaceindex " + interfaceIndex,
                out results) == 0)
            {
                foreach (string s in results)
                {
                    if (s == "") continue;

                    var m = Regex.Match(s, @"^(\d+)\s+(\S+)\s+(\S+)\s+.*$");
                    if (m.Success && 4 == m.Groups.Count)
                    {
                        var netAddress = m.Groups[2].Value;
                        var nextHop = m.Groups[3].Value;

                        if (netAddress == "0.0.0.0/0")
                        {
                            v4Gateway = nextHop;
                            result = 0;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Parses netsh's DNS listing in Japanese or English. The label of the last labelled line
        /// stays in key, so continuation lines holding only an address are read under that label.
        /// The result stays -1 unless a static or DHCP label is seen. Static servers set dhcp false
        /// and fill primary and then secondary, ignoring any later ones. DHCP servers set dhcp
        /// true, and the second one ends the scan.
        /// </summary>
        private int GetIPv4DnsDhcpStatus(string interfaceIndex,
            ref bool dhcp, ref string primary, ref string secondary)
        {
            int result = -1;

            dhcp = false;
            string[] results;
            CommandUtils.ExecuteCommand("netsh",
                "interface ipv4 show dnsservers name=\"" + interfaceIndex + "\"",
                out results);

            string key = "";
            string value = "";
            foreach (string s in results)
            {
                if (s == "") continue;

                // The first pattern needs a colon followed by one token. The second pattern
                // catches continuation lines, which carry only an address; a label line whose
                // value has more than one word, such as the suffix registration, matches neither.
                Match m = Regex.Match(s, @"^\s+(.*):\s+(\S+)$");
                if (m.Success && 3 == m.Groups.Count)
                {
                    key = m.Groups[1].Value;
                    value = m.Groups[2].Value;
                }
                else
                {
                    m = Regex.Match(s, @"^\s+(\S+)$");
                    if (!m.Success || 2 != m.Groups.Count)
                    {
                        continue;
                    }
                    value = m.Groups[1].Value;
                }

                if (key == "静的に構成された DNS サーバー" || key == "Statically Configured DNS Servers")
                {
                    result = 0;
                    // A "None" value under either label clears both servers and lets
                    // GetIPv4AddressFromPowerShell set dhcp from whether a manual address exists;
                    // that call's return code becomes the result. Example: no static DNS and a
                    // manual address gives dhcp false with empty servers.
                    if (value == "なし" || value == "None")
                    {
                        primary = secondary = "";

                        string address = null;
                        string netmask = null;
                        result = GetIPv4AddressFromPowerShell(interfaceIndex,
                            ref dhcp, ref address, ref netmask);
                        break;
                    }
                    // Example: a static label line carrying address A, followed by a line holding
                    // only address B, gives primary A and secondary B. A third address line is
                    // ignored because both fields are already filled.
                    if (primary == null || primary == "")
                    {
                        primary = value;
                        dhcp = false;
                    }
                    else if (secondary == null || secondary == "")
                    {
                        secondary = value;
                    }

                }
                else if (key == "DHCP で構成された DNS サーバー" || key == "DNS servers configured through DHCP")
                {
                    result = 0;
                    if (value == "なし" || value == "None")
                    {
                        primary = secondary = "";

                        string address = null;
                        string netmask = null;
                        result = GetIPv4AddressFromPowerShell(interfaceIndex,
                            ref dhcp, ref address, ref netmask);
                        break;
                    }
                    if (primary == null || primary == "")
                    {
                        primary = value;
                        dhcp = true;
                    }
                    else
                    {
                        secondary = value;
                        break;
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Sets the first server with "set", which replaces the list, then appends the second at
        /// index 2 when one is given. A null secondary is accepted by the check above.
        /// </summary>
        private int SetIPv4DnsStatic(string interfaceName, string primary, string secondary)
        {
            if (!IsAddressArgument(primary) || !IsAddressArgument(secondary))
            {
                return -1;
            }

            // The interface index is passed as netsh's name. validate=no is passed so that netsh
            // does not validate the server before storing it.
            int result = CommandUtils.ExecuteCommandAsSystemUser("netsh",
                "interface ipv4 set dnsservers name=\"" + interfaceName +
                "\" source=static address=" + primary + " validate=no");

            System.Threading.Thread.Sleep(100);

            int result2 = string.IsNullOrEmpty(secondary) ? 0 : CommandUtils.ExecuteCommandAsSystemUser("netsh",
                "interface ipv4 add dnsservers name=\"" + interfaceName +
                "\" address=" + secondary + " index=2 validate=no");

            // Reports the first failure: a failed set returns its own code even if the add
            // succeeded. Otherwise the add's code is returned, and that is 0 when no secondary was
            // given.
            if (result == 0)
            {
                return result2;
            }
            return result;
        }

        /// <summary>
        /// Returns netsh's exit code directly and leaves the server list to DHCP.
        /// </summary>
        private int SetIPv4DnsDhcp(string interfaceName)
        {
            return CommandUtils.ExecuteCommandAsSystemUser("netsh",
                "interface ipv4 set dnsservers name=\"" + interfaceName + "\" source=dhcp");
        }
        #endregion

        #region IPv6 ネットワークアドレス設定
        /// <summary>
        /// 指定したネットワークアダプタの IP アドレス設定を取得します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">(out) DHCP 有効無効状態</param>
        /// <param name="address">(out) IP アドレス</param>
        /// <param name="prefix">(out) プレフィックス長</param>
        /// <param name="gateway">(out) ゲートウェイ アドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、取得処理は成功しています。
        /// 結果が 0 未満の場合、取得処理で失敗しています。
        /// </returns>
        public int GetIPv6Address(NetworkType type, out bool dhcp,
        out string address, out int prefix, out string gateway)
        {
            dhcp = true;
            address = "";
            prefix = 0;
            gateway = "";

            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            if (0 <= result)
            {
                result = GetIPv6AddressFromPowerShell(interfaceIndex,
                    ref dhcp, ref address, ref prefix);
            }

            // As with IPv4, the gateway is read only for a manual address. Without a ::/0 route
            // the whole call returns -1.
            if (0 <= result && !dhcp)
            {
                result = GetIPv6GatewayFromPowerShell(interfaceIndex, ref gateway);
            }

            return result;
        }

        /// <summary>
        /// 指定したネットワークアダプタの IP アドレス設定を設定します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">DHCP 有効無効状態</param>
        /// <param name="address">IP アドレス</param>
        /// <param name="prefix">プレフィックス長</param>
        /// <param name="gateway">ゲートウェイ アドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、設定処理は成功しています。
        /// 結果が 0 未満の場合、設定処理が失敗しています。
        /// </returns>
        public int SetIPv6Address(NetworkType type, bool dhcp, string address,
        string prefix, string gateway)
        {
            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            // DHCP is applied only by removing the interface's IPv6 addresses and routes through
            // SetIPv6AddressDhcp; no DHCP mode is set explicitly.
            if (dhcp)
            {
                result = SetIPv6AddressDhcp(interfaceIndex);
            }
            else
            {
                // The static path needs both a found adapter and a prefix that int.TryParse
                // accepts; otherwise it returns -1 without changing anything. Example: "64" gives
                // 64, while "abc" gives -1.
                int prefixLength = 0;

                if (0 <= result)
                {
                    if (int.TryParse(prefix, out prefixLength))
                    {
                        result = 0;
                    }
                    else
                    {
                        result = -1;
                    }
                }

                if (0 <= result)
                {
                    result = SetIPv6AddressStatic(interfaceIndex, address,
                        prefixLength, gateway);
                }
            }

            return result;
        }

        /// <summary>
        /// 指定したネットワークアダプタの DNS サーバー設定を取得します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">(out) DHCP 有効無効状態</param>
        /// <param name="primary">(out) プライマリ DNS サーバーアドレス</param>
        /// <param name="secondary">(out) セカンダリ DNS サーバーアドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、取得処理は成功しています。
        /// 結果が 0 未満の場合、取得処理で失敗しています。
        /// </returns>
        public int GetIPv6DnsServers(NetworkType type, out bool dhcp,
        out string primary, out string secondary)
        {
            dhcp = true;
            primary = "";
            secondary = "";

            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            if (0 <= result)
            {
                result = GetIPv6DnsDhcpStatus(interfaceIndex,
                    ref dhcp, ref primary, ref secondary);
            }

            return result;
        }

        /// <summary>
        /// 指定したネットワークアダプタの DNS サーバー設定を設定します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="dhcp">DHCP 有効無効状態</param>
        /// <param name="primary">プライマリ DNS サーバーアドレス</param>
        /// <param name="secondary">セカンダリ DNS サーバーアドレス</param>
        /// <returns>
        /// 結果が 0 以上の場合、設定処理は成功しています。
        /// 結果が 0 未満の場合、設定処理が失敗しています。
        /// </returns>
        public int SetIPv6DnsServers(NetworkType type, bool dhcp,
        string primary, string secondary)
        {
            string interfaceIndex;
            int result = GetNetworkAdapterIndex(type, out interfaceIndex);

            // Mirrors SetIPv4DnsServers, using netsh's ipv6 context.
            if (0 <= result)
            {
                if (dhcp)
                {
                    result = SetIPv6DnsDhcp(interfaceIndex);
                }
                else
                {
                    result = SetIPv6DnsStatic(interfaceIndex, primary, secondary);
                }
            }

            return result;
        }

        /// <summary>
        /// Broadcasts setting-change notifications through User32Utils and WinINetUtils. None of
        /// the setters in this class call it, so callers must call it after a change for other
        /// processes to be told.
        /// </summary>
        public void NotifyIPSettingChange()
        {
            User32Utils.Notify_SettingChange();
            WinINetUtils.Notify_OptionSettingChanges();
        }

        /// <summary>
        /// Uses the same record parsing as the IPv4 version, and again only a Manual-origin address
        /// counts. The prefix length is returned as is, and stays 0 when no manual record is found.
        /// </summary>
        private int GetIPv6AddressFromPowerShell(string interfaceIndex,
            ref bool dhcp, ref string v6Address, ref int prefix)
        {
            dhcp = false;
            v6Address = null;
            prefix = 0;

            string[] results;
            int result = CommandUtils.ExecuteCommand("powershell",
                "get-netipaddress -addressfamily ipv6 -interfaceindex " + interfaceIndex,
                out results);

            if (result == 0)
            {
                string cur_address = null;
                int cur_prefix = -1;
                string cur_origin = null;
                foreach (string s in results)
                {
                    var m = Regex.Match(s, @"^(\S+)\s*:\s*(.*\S+)\s*$");
                    if (m.Success && 3 == m.Groups.Count)
                    {
                        string key = m.Groups[1].Value;
                        string value = m.Groups[2].Value;
                        switch (key)
                        {
                            case "IPAddress":
                                cur_address = value;
                                break;
                            case "PrefixLength":
                                cur_prefix = byte.Parse(value);
                                break;
                            case "PrefixOrigin":
                                cur_origin = value;
                                break;
                        }
                    }
                    else
                    {
                        if (cur_origin != "Manual")
                        {
                            // DHCP の結果は除く
                            cur_address = null;
                            cur_prefix = -1;
                            cur_origin = null;
                        }
                        else
                        {
                            v6Address = cur_address;
                            prefix = cur_prefix;
                            break;
                        }
                    }
                }
                dhcp = (v6Address == null);
            }

            return result;
        }

        /// <summary>
        /// Same table parsing as the IPv4 gateway lookup, but the default route is ::/0.
        /// </summary>
        private int GetIPv6GatewayFromPowerShell(string interfaceIndex, ref string v6Gateway)
        {
            int result = -1;

            string[] results;
            if (CommandUtils.ExecuteCommand("powershell",
                "get-netroute -addressfamily ipv6 -interfaceindex " + interfaceIndex,
                out results) == 0)
            {
                foreach (string s in results)
                {
                    if (s == "") continue;

                    var m = Regex.Match(s, @"^(\d+)\s+(\S+)\s+(\S+)\s+.*$");
                    if (m.Success && 4 == m.Groups.Count)
                    {
                        var netAddress = m.Groups[2].Value;
                        var nextHop = m.Groups[3].Value;

                        if (netAddress == "::/0")
                        {
                            v6Gateway = nextHop;
                            result = 0;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Scans netsh's IPv6 address listing for an "Address Type" line, with English or Japanese
        /// label, whose value is Manual. dhcp starts true and turns false at the first such line.
        /// Only the dhcp flag is used by its caller.
        /// </summary>
        private int GetIPv6AddressDhcpStatus(string interfaceName, ref bool dhcp)
        {
            int result = -1;

            string[] results;
            CommandUtils.ExecuteCommand("netsh",
                "interface ipv6 show addresses interface=\"" + interfaceName + "\"",
                out results);

            dhcp = true;

            foreach (string s in results)
            {
                Match m = Regex.Match(s, @"^(アドレスの種類|Address Type)\s+:\s+(.*\S)\s*$");
                if (m.Success && 3 == m.Groups.Count)
                {
                    var value = m.Groups[2].Value;

                    if (value == "Manual")
                    {
                        dhcp = false;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same label handling as GetIPv4DnsDhcpStatus, with two differences. The "none"
        /// case is decided by GetIPv6AddressDhcpStatus, and a DHCP list keeps overwriting secondary
        /// instead of stopping at the second server, so the last DHCP address line wins.
        /// </summary>
        private int GetIPv6DnsDhcpStatus(string interfaceName, 
            ref bool dhcp, ref string primary, ref string secondary)
        {
            int result = -1;

            string[] results;
            CommandUtils.ExecuteCommand("netsh",
                "interface ipv6 show dnsservers name=\"" + interfaceName + "\"",
                out results);

            dhcp = false;

            string key = "";
            string value = "";
            foreach (string s in results)
            {
                if (s == "") continue;

                Match m = Regex.Match(s, @"^\s+(.*):\s+(\S+)$");
                if (m.Success && 3 == m.Groups.Count)
                {
                    key = m.Groups[1].Value;
                    value = m.Groups[2].Value;
                }
                else
                {
                    m = Regex.Match(s, @"^\s+(\S+)$");
                    if (!m.Success || 2 != m.Groups.Count)
                    {
                        continue;
                    }
                    value = m.Groups[1].Value;
                }

                if (key == "静的に構成された DNS サーバー" || key == "Statically Configured DNS Servers")
                {
                    result = 0;
                    // A list of exactly fec0:0:0:ffff::1%1, then ::2%1, then ::3%1 is treated like
                    // "None". When the third arrives with the first two already in primary and
                    // secondary, both are cleared and dhcp comes from the address type. In either
                    // branch the second address lands in secondary, so the third reaches this
                    // check.
                    if ((value == "なし" || value == "None" ||
                        (primary == "fec0:0:0:ffff::1%1" && secondary == "fec0:0:0:ffff::2%1" &&
                         value == "fec0:0:0:ffff::3%1")))
                    {
                        GetIPv6AddressDhcpStatus(interfaceName, ref dhcp);
                        primary = secondary = "";
                        break;
                    }
                    if (primary == null || primary == "")
                    {
                        primary = value;
                        dhcp = false;
                    }
                    else if (secondary == null || secondary == "")
                    {
                        secondary = value;
                    }
                }
                else if (key == "DHCP で構成された DNS サーバー" || key == "DNS servers configured through DHCP")
                {
                    result = 0;
                    if ((value == "なし" || value == "None" ||
                        (primary == "fec0:0:0:ffff::1%1" && secondary == "fec0:0:0:ffff::2%1" &&
                        value == "fec0:0:0:ffff::3%1")))
                    {
                        GetIPv6AddressDhcpStatus(interfaceName, ref dhcp);
                        primary = secondary = "";
                        break;
                    }
                    if (primary == null || primary == "")
                    {
                        primary = value;
                        dhcp = true;
                    }
                    else
                    {
                        secondary = value;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Removes every IPv6 address and every IPv6 route on the interface through PowerShell,
        /// running as the system user, with confirmation turned off. Both removals always run. A
        /// failure of the address removal wins; otherwise the route removal's code is returned.
        /// </summary>
        private int ClearIPv6Address(string interfaceIndex)
        {
            int result = CommandUtils.ExecuteCommandAsSystemUser(
                "powershell",
                "remove-netipaddress -addressfamily ipv6 -interfaceindex " + interfaceIndex + " -confirm:$false");

            int result2 = CommandUtils.ExecuteCommandAsSystemUser(
                "powershell",
                "remove-netroute -addressfamily ipv6 -interfaceindex " + interfaceIndex + " -confirm:$false");

            if (result == 0)
            {
                return result2;
            }

            return result;
        }

        /// <summary>
        /// Clears the interface first so that the new address and default gateway replace the old
        /// configuration, then waits 200 ms. The clear's return code is ignored; only
        /// New-NetIPAddress's exit code is returned. Example command: "New-NetIPAddress
        /// -InterfaceIndex 12 -AddressFamily IPv6  -DefaultGateway G -IPAddress A -PrefixLength
        /// 64".
        /// </summary>
        private int SetIPv6AddressStatic(string interfaceIndex,
            string address, int prefixLength, string gateway)
        {
            if (!IsAddressArgument(address) || !IsAddressArgument(gateway))
            {
                return -1;
            }

            ClearIPv6Address(interfaceIndex);

            System.Threading.Thread.Sleep(200);

            var psCmd = "New-NetIPAddress";
            psCmd += " -InterfaceIndex " + interfaceIndex;
            psCmd += " -AddressFamily IPv6 ";
            psCmd += " -DefaultGateway " + gateway;
            psCmd += " -IPAddress " + address;
            psCmd += " -PrefixLength " + prefixLength;

            return CommandUtils.ExecuteCommandAsSystemUser("powershell", psCmd);
        }

        /// <summary>
        /// For IPv6, DHCP is expressed only as clearing addresses and routes, so its result is
        /// ClearIPv6Address's combined code.
        /// </summary>
        private int SetIPv6AddressDhcp(string interfaceIndex)
        {
            return ClearIPv6Address(interfaceIndex);
        }

        /// <summary>
        /// Same order and result rule as SetIPv4DnsStatic, in netsh's ipv6 context: set replaces
        /// the list, then add appends the secondary at index 2.
        /// </summary>
        private int SetIPv6DnsStatic(string interfaceName, string primary, string secondary)
        {
            if (!IsAddressArgument(primary) || !IsAddressArgument(secondary))
            {
                return -1;
            }

            int result = CommandUtils.ExecuteCommandAsSystemUser("netsh",
                "interface ipv6 set dnsservers name=\"" + interfaceName +
                "\" source=static address=" + primary + " validate=no");

            System.Threading.Thread.Sleep(100);

            int result2 = string.IsNullOrEmpty(secondary) ? 0 : CommandUtils.ExecuteCommandAsSystemUser("netsh",
                "interface ipv6 add dnsservers name=\"" + interfaceName +
                "\" address=" + secondary + " index=2 validate=no");

            if (result == 0)
            {
                return result2;
            }
            return result;
        }

        private int SetIPv6DnsDhcp(string interfaceName)
        {
            return CommandUtils.ExecuteCommandAsSystemUser("netsh",
                "interface ipv6 set dnsservers name=\"" + interfaceName + "\" source=dhcp");
        }
        #endregion

        #region プロキシ設定
        private const string ProxySettingKeyName = @"HKCU";
        /// <summary>
        /// Values under this key are read and written by ProxyConfigScript, ProxyEnable,
        /// ProxyServer and the two override properties.
        /// </summary>
        private const string ProxySettingSubKeyName = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        private const string ProxySettingConfigUrlValueName = @"AutoConfigURL";
        private const string ProxySettingMigrationValueName = @"MigrateProxy";
        private const string ProxySettingEnableValueName = @"ProxyEnable";
        private const string ProxySettingHttp1_1ValueName = @"ProxyHttp1.1";
        private const string ProxySettingServerValueName = @"ProxyServer";
        private const string ProxySettingOverrideValueName = @"ProxyOverride";
        /// <summary>
        /// Opened with write access in the current user's hive when the instance is built, and held
        /// for the instance's lifetime. NotifyProxyChange flushes this key.
        /// </summary>
        private Microsoft.Win32.RegistryKey ProxySettingRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ProxySettingSubKeyName, true);

        private const string ProxyAutoDetectionSubKeyName =
            @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\" +
            @"Connections";
        /// <summary>
        /// A binary value. Both properties below read and write its byte at offset 8: bit 3 counts
        /// as auto detection and bit 2 as script use. All other bytes are written back unchanged.
        /// </summary>
        private const string ProxyAutoDetectionValueName = "DefaultConnectionSettings";
        private const byte ProxyAutoDetectionEnable = (1 << 3);
        private const byte ProxyAutoDetectionScript = (1 << 2);
        private Microsoft.Win32.RegistryKey ProxyAutoDetectionRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ProxyAutoDetectionSubKeyName, true);

        /// <summary>
        /// プロキシ自動検出の有効無効状態を取得/設定します。
        /// </summary>
        /// <value>
        /// プロキシ自動検出が有効であれば True。
        /// プロキシ自動検出が無効であれば False。
        /// </value>
        public bool ProxyAutoDetection
        {
            get
            {
                bool result = false;
                // A missing value reads as false. The cast expects binary data.
                object val = ProxyAutoDetectionRegKey.GetValue(ProxyAutoDetectionValueName);
                if (null != val)
                {
                    byte[] bytes = (byte[])val;
                    if ((bytes[8] & ProxyAutoDetectionEnable) != 0)
                    {
                        result = true;
                    }
                }
                return result;
            }
            set
            {
                // When the value is missing, the setter does nothing and does not create it.
                object val = ProxyAutoDetectionRegKey.GetValue(ProxyAutoDetectionValueName);
                if (null == val)
                {
                    return;
                }

                byte[] bytes = (byte[])val;
                byte b = bytes[8];
                if (value)
                {
                    b |= ProxyAutoDetectionEnable;
                }
                else
                {
                    b &= unchecked((byte)(~ProxyAutoDetectionEnable));
                }

                // Writes, and raises the notification, only when the byte actually changes.
                // Example: 0x05 with enable becomes 0x0D and is written; 0x05 with disable stays
                // 0x05 and nothing is written.
                if (bytes[8] != b)
                {
                    bytes[8] = b;
                    ProxyAutoDetectionRegKey.SetValue(ProxyAutoDetectionValueName, bytes, Microsoft.Win32.RegistryValueKind.Binary);
                    OnPropertyChanged("ProxyAutoDetection");
                }
            }
        }

        /// <summary>
        /// プロキシ構成スクリプトの有効無効状態を取得/設定します。
        /// </summary>
        /// <value>
        /// プロキシ構成スクリプトが有効であれば True。
        /// プロキシ構成スクリプトが無効であれば False。
        /// </value>
        public bool ProxyConfigEnable
        {
            get
            {
                bool result = false;
                object val = ProxyAutoDetectionRegKey.GetValue(ProxyAutoDetectionValueName);
                if (null != val)
                {
                    byte[] bytes = (byte[])val;
                    if ((bytes[8] & ProxyAutoDetectionScript) != 0)
                    {
                        result = true;
                    }
                }
                return result;
            }
            set
            {
                object val = ProxyAutoDetectionRegKey.GetValue(ProxyAutoDetectionValueName);
                if (null == val)
                {
                    return;
                }

                byte[] bytes = (byte[])val;
                byte b = bytes[8];
                if (value)
                {
                    b |= ProxyAutoDetectionScript;
                }
                else
                {
                    b &= unchecked((byte)(~ProxyAutoDetectionScript));
                }

                // Same rule as ProxyAutoDetection but for bit 2. Example: 0x0D with disable
                // becomes 0x09.
                if (bytes[8] != b)
                {
                    bytes[8] = b;
                    ProxyAutoDetectionRegKey.SetValue(ProxyAutoDetectionValueName, bytes, Microsoft.Win32.RegistryValueKind.Binary);
                    OnPropertyChanged("ProxyConfigEnable");
                }
            }
        }

        /// <summary>
        /// プロキシ構成スクリプトのアドレスを取得/設定します。
        /// </summary>
        /// <value>プロキシ構成スクリプトのアドレス。</value>
        public string ProxyConfigScript
        {
            get
            {
                string result = "";
                // AutoConfigURL is read as text, and a missing value gives "". The setter always
                // writes and always raises the notification, even when the value is unchanged.
                object val = ProxySettingRegKey.GetValue(ProxySettingConfigUrlValueName);
                if (null != val)
                {
                    result = val.ToString();
                }
                return result;
            }
            set
            {
                ProxySettingRegKey.SetValue(ProxySettingConfigUrlValueName, value, Microsoft.Win32.RegistryValueKind.String);
                OnPropertyChanged("ProxyConfigScript");
            }
        }

        /// <summary>
        /// プロキシ サーバーの使用状態を取得/設定します。
        /// </summary>
        /// <value>
        /// プロキシ サーバーを使用している場合は True。
        /// プロキシ サーバーを使用していない場合は False。
        /// </value>
        public bool ProxyEnable
        {
            get
            {
                bool result = false;
                object val = ProxySettingRegKey.GetValue(ProxySettingEnableValueName);
                int temp;
                // The value is parsed from its text form. Any non-zero number reads as true; a
                // missing or non-numeric value reads as false.
                if ((null != val) && int.TryParse(val.ToString(), out temp))
                {
                    if (0 != temp)
                    {
                        result = true;
                    }
                }
                return result;
            }
            set
            {
                // Writes 1 or 0 as a DWORD. The notification uses the registry value name
                // constant, which matches the property name, so renaming the constant changes the
                // notified name.
                int val = value ? 1 : 0;
                ProxySettingRegKey.SetValue(ProxySettingEnableValueName, val, Microsoft.Win32.RegistryValueKind.DWord);
                ProxySettingRegKey.SetValue(ProxySettingMigrationValueName, 1, Microsoft.Win32.RegistryValueKind.DWord); // 登録直後は必ず 1 を設定する
                OnPropertyChanged(ProxySettingEnableValueName);
            }
        }

        /// <summary>
        /// プロキシサーバーのアドレスを取得/設定します。
        /// </summary>
        /// <value>プロキシ サーバーのアドレス。</value>
        public string ProxyServer
        {
            get
            {
                string result = "";
                object val = ProxySettingRegKey.GetValue(ProxySettingServerValueName);
                if (null != val)
                {
                    result = val.ToString();
                }
                return result;
            }
            set
            {
                ProxySettingRegKey.SetValue(ProxySettingServerValueName, value, Microsoft.Win32.RegistryValueKind.String);
                // As with ProxyEnable, the notification name is the registry value name constant,
                // which matches this property's name.
                OnPropertyChanged(ProxySettingServerValueName);
            }
        }

        /// <summary>
        /// プロキシバイパスの有効無効状態を取得/設定します。
        /// 値の取得時は、<local>が含まれるかどうかで判定します。
        /// 値の設定時は、ProxyOverrideの設定値から<local>を除去してから設定します。
        /// </summary>
        /// <value>
        /// プロキシ バイパスが有効であれば True。
        /// プロキシ バイパスが無効であれば False。
        /// </value>
        public bool ProxyOverrideLocal
        {
            get
            {
                // True when ProxyOverride contains "<local>" anywhere in its text.
                bool result = false;
                object val = ProxySettingRegKey.GetValue(ProxySettingOverrideValueName);
                if (null != val)
                {
                    string temp = val.ToString();
                    result = temp.Contains("<local>");
                }
                return result;
            }
            set
            {
                string curr = (string)ProxySettingRegKey.GetValue(ProxySettingOverrideValueName);
                if (curr == null) curr = "";

                bool changed = false;
                // Enabling adds the entry only when it is absent. Example: "" becomes "<local>",
                // and the Contains check that follows then stops a second copy; "x;y" becomes
                // "x;y;<local>".
                if (value == true)
                {
                    if (curr == "")
                    { 
                        curr = "<local>";
                        changed = true;
                    }
                    if (!curr.Contains("<local>"))
                    {
                        curr += ";<local>";
                        changed = true;
                    }
                }
                else
                {
                    if (curr.Contains("<local>"))
                    {
                        // The pattern removes "<local>" together with a preceding semicolon and
                        // surrounding whitespace. Example: "x;y; <local>" becomes "x;y".
                        Regex rgx = new Regex(@";?\s*<local>\s*");
                        curr = rgx.Replace(curr, "");
                        changed = true;
                    }
                }

                // The registry and listeners are touched only when the list really changed.
                if (changed)
                {
                    ProxySettingRegKey.SetValue(ProxySettingOverrideValueName, curr, Microsoft.Win32.RegistryValueKind.String);
                    OnPropertyChanged("ProxyOverrideLocal");
                }
            }
        }

        /// <summary>
        /// プロキシ除外サーバー一覧を取得/設定します。
        /// 取得時には、<local>を除去した文字列を取得します。
        /// 設定時には、既に<local>が設定されているかを確認して、再度<local>を付与します。
        /// </summary>
        /// <value>プロキシ除外サーバー一覧。</value>
        public string ProxyOverride
        {
            get
            {
                string result = "";
                object val = ProxySettingRegKey.GetValue(ProxySettingOverrideValueName);
                if (null != val)
                {
                    string temp = val.ToString();
                    // Example: "x;<local>" reads as "x", so this property shows only the explicit
                    // bypass list.
                    Regex rgx = new Regex(@";?\s*<local>\s*");
                    result = rgx.Replace(temp, "");
                }
                return result;
            }
            set
            {
                object curr = ProxySettingRegKey.GetValue(ProxySettingOverrideValueName);
                string currstr = (curr == null) ? "" : curr.ToString();
                string setval = value;

                // Keeps the local bypass that ProxyOverrideLocal manages. Example: with
                // "x;<local>" stored, setting "y" writes "y;<local>" and setting "" writes
                // "<local>". When nothing stored contains "<local>", the value is written as
                // given.
                if (currstr.Contains("<local>") && !setval.Contains("<local>"))
                {
                    setval += (setval == "") ? "<local>" : ";<local>";
                }

                ProxySettingRegKey.SetValue(
                    ProxySettingOverrideValueName, setval, 
                    Microsoft.Win32.RegistryValueKind.String);
                OnPropertyChanged(ProxySettingOverrideValueName);
            }
        }

        public void NotifyProxyChange()
        {
            // Flush writes pending changes to the Internet Settings key before listeners are told;
            // the Connections key is not flushed here.
            ProxySettingRegKey.Flush();

            User32Utils.Notify_SettingChange();
            WinINetUtils.Notify_OptionSettingChanges();
        }
        #endregion

        #region プリンター設定
        /// <summary>
        /// システムに登録されているプリンター名一覧取得します。
        /// </summary>
        /// <param name="printers">(out) プリンター名一覧</param>
        /// <returns>
        /// 戻り値が0以外の場合、情報取得に失敗しています。
        /// 戻り値が0の場合、情報取得に成功しています。
        /// </returns>
        public uint GetPrinters(out List<string> printers)
        {
            // Each printer method runs a fresh WMI query on Win32_Printer. The failure code stays
            // when no printer has a name, so a system with no printers returns failure and an
            // empty list.
            uint result = 0x80000000;
            printers = new List<string>();

            ObjectQuery query = new ObjectQuery("Select * from Win32_Printer");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection collection = searcher.Get();

            foreach (ManagementObject printerObj in collection)
            {
                object nameProp = printerObj["Name"];
                if (null != nameProp)
                {
                    printers.Add(nameProp.ToString());
                    result = Status.Success;
                }
            }

            return result;
        }

        /// <summary>
        /// システムに登録されている規定プリンター名を取得します。
        /// </summary>
        /// <param name="printerName">(out) 規定プリンター名</param>
        /// <returns>
        /// 戻り値が0以外の場合、情報取得に失敗しています。
        /// 戻り値が0の場合、情報取得に成功しています。
        /// </returns>
        public uint GetDefaultPrinter(out string printerName)
        {
            uint result = 0x80000000;
            printerName = "";

            ObjectQuery query = new ObjectQuery("Select * from Win32_Printer");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection collection = searcher.Get();

            // Returns the first printer whose Default property is true. With none, the result
            // stays 0x80000000 and the name stays "". The cast expects WMI to supply a boolean.
            foreach (ManagementObject printerObj in collection)
            {
                object nameProp = printerObj["Name"];
                if (null != nameProp)
                {
                    PropertyData defaultProp = printerObj.Properties["Default"];
                    if ((bool)defaultProp.Value)
                    {
                        printerName = nameProp.ToString();
                        result = Status.Success;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 指定したプリンター名を規定のプリンターとして設定します。
        /// </summary>
        /// <param name="printerName">規定プリンター名</param>
        /// <returns>
        /// 戻り値が0以外の場合、情報設定に失敗しています。
        /// 戻り値が0の場合、情報設定に成功しています。
        /// </returns>
        public uint SetDefaultPrinter(string printerName)
        {
            uint result = 0x80000000;

            ObjectQuery query = new ObjectQuery("Select * from Win32_Printer");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection collection = searcher.Get();

            // Calls the WMI SetDefaultPrinter method on each printer whose name equals printerName
            // with an exact, case-sensitive comparison. The result is that call's returnValue,
            // where 0 means success, or 0x80000000 when no name matched.
            foreach (ManagementObject printerObj in collection)
            {
                object nameProp = printerObj["Name"];
                if (null != nameProp)
                {
                    string s = nameProp.ToString();
                    if (s == printerName)
                    {
                        var args = printerObj.InvokeMethod("SetDefaultPrinter", null, null);
                        result = (uint)args["returnValue"];
                    }
                }
            }

            return result;
        }
        #endregion

        #region 無線LAN設定
        /// <summary>
        /// 保存済 SSID リストを取得します。
        /// </summary>
        public List<string> Ssids
        {
            get
            {
                string[] results;
                CommandUtils.ExecuteCommand("netsh", "wlan show profiles", out results);

                var ssids = new List<string>();

                // Takes the single token after " : " on each line of "netsh wlan show profiles".
                // Header lines that end in a colon carry no token and are skipped. A profile name
                // containing spaces does not match, so it is left out.
                foreach (string result in results)
                {
                    Match m = Regex.Match(result, @".+\s:\s+(\S+)$");
                    if (m.Success && 1 <= m.Groups.Count)
                    {
                        ssids.Add(m.Groups[1].Value);
                    }
                }

                return ssids;
            }
        }

        public string SelectedSsid
        {
            get
            {
                string interfaceIndex = null;
                string interfaceName = null;

                // Returns "" when no wireless adapter is found or its connection name cannot be
                // read. Otherwise it scans "netsh wlan show interfaces" for Name and Profile
                // lines, with English or Japanese labels.
                if (GetNetworkAdapterIndex(NetworkType.WLAN, out interfaceIndex) < 0 ||
                    GetNetworkAdapterName(interfaceIndex, out interfaceName) < 0)
                {
                    return "";
                }

                string[] results;
                CommandUtils.ExecuteCommand("netsh",
                    "wlan show interfaces", out results);

                string ssid = "";

                // interfaces に設定している SSID を取得する
                var isSelected = false;
                foreach (string s in results)
                {
                    if (s == "") continue;

                    Match m = Regex.Match(s, @"^\s+(名前|Name)\s+:\s+(.*\S)\s*$");
                    if (m.Success || 3 == m.Groups.Count)
                    {
                        if (isSelected)
                        {
                            break;
                        }

                        var value = m.Groups[2].Value;
                        if (value == interfaceName)
                        {
                            isSelected = true;
                        }
                    }
                    else
                    {
                        m = Regex.Match(s, @"^\s+(プロファイル|Profile)\s+:\s+(.*\S)\s*$");
                        if (m.Success || 3 == m.Groups.Count)
                        {
                            ssid = m.Groups[2].Value;
                            break;
                        }
                    }
                }

                return ssid;
            }
            set
            {
                string interfaceIndex = null;
                string interfaceName = null;

                if (GetNetworkAdapterIndex(NetworkType.WLAN, out interfaceIndex) < 0 ||
                    GetNetworkAdapterName(interfaceIndex, out interfaceName) < 0)
                {
                    return;
                }

                // Double quotes are removed so that the name cannot close the quoted argument, and
                // null becomes an empty name. The command's exit code is discarded.
                string ssidName = (value ?? "").Replace("\"", "");
                CommandUtils.ExecuteCommand("netsh",
                    "wlan connect name=\"" + ssidName + "\" interface=\"" + interfaceName + "\"");
            }
        }
        #endregion

        #region LTE設定

        public async Task SetCustomLte(String APN, String User, String Pass, int Protocol)
        {
            // Does nothing unless APN, user and password are all non-empty. Example: APN "my apn",
            // user u, password p and protocol 3 give the arguments "\"my apn\" u p
            // MBN_AUTH_PROTOCOL_CHAP", where the enum's name is appended through string
            // concatenation.
            if (!string.IsNullOrEmpty(APN) && !string.IsNullOrEmpty(User) && !string.IsNullOrEmpty(Pass))
            {
                var ProtocolType = ChangeProtocoltoMBN_AUTH_PROTOCOL(Protocol);
                var command = new CustomLteCommand();
                command.arguments = QuoteArgument(APN) + " " + QuoteArgument(User) + " " +
                    QuoteArgument(Pass) + " " + ProtocolType;
                // The retries run on a thread-pool task, and the returned task completes only when
                // they end.
                await Task.Run(() => command.ExecuteAsync());
            }
            return;
        }

        /// <summary>
        /// The caller must set arguments before ExecuteAsync runs.
        /// </summary>
        private sealed class CustomLteCommand
        {
            public string arguments;

            public async Task ExecuteAsync()
            {
                // The do-while compares retryCount after each run, with values 0 to 3, so the
                // command runs at most four times. A non-zero exit code ends the loop at once.
                int retryCount = 0;
                do
                {
                    string[] results;
                    if (CommandUtils.ExecuteCommand(COMMAND_NAME_MBN, arguments, out results) != 0)
                    {
                        return;
                    }

                    foreach (string s in results)
                    {
                        Match m = Regex.Match(s, @"^\s*Result:\s*(\S.*)$");
                        // A "Result: Succeeded" line, in any letter case, ends the work as a
                        // success. Every other output line adds a CUSTOM_LTE_RETRY_INTERVAL wait
                        // before the next line is checked.
                        if (m.Success && 2 == m.Groups.Count &&
                            m.Groups[1].Value.Equals("Succeeded", StringComparison.OrdinalIgnoreCase))
                        {
                            return;
                        }
                        await Task.Delay(CUSTOM_LTE_RETRY_INTERVAL);
                    }
                } while (retryCount++ < CUSTOM_LTE_RETRY_MAX_COUNT);
            }
        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// アクティブなインターフェースの一覧を返します。
        /// </summary>
        /// <returns>アクティブなインターフェースの一覧。</returns>
        private List<string> GetActiveInterfaceIndexList()
        {
            var ret = new List<string>();
            string[] results;
            CommandUtils.ExecuteCommand("netsh", "interface ipv4 show interfaces", out results);
            foreach (string result in results)
            {
                // Takes the leading number of each line, which is netsh's Idx column. Header and
                // separator lines do not start with a digit, so they are skipped.
                var m = Regex.Match(result, @"^\s*(\d+)");
                if (m.Success && 1 < m.Groups.Count)
                {
                    ret.Add(m.Groups[1].Value);
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定したネットワークアダプタのインターフェイスインデックスを返します。
        /// </summary>
        /// <param name="type">ネットワークアダプタの種類</param>
        /// <param name="interfaceIndex">(out) インターフェイスインデックス</param>
        /// <returns>
        /// 戻り値が0未満の場合、情報取得に失敗しています。
        /// 戻り値が0の場合、情報取得に成功しています。
        /// </returns>
        private int GetNetworkAdapterIndex(NetworkType type, out string interfaceIndex)
        {
            int result = -1;

            // The interface list is read on every call, so even a cache hit costs one netsh run.
            List<string> activeIndexes = GetActiveInterfaceIndexList();

            interfaceIndex = null; // out パラメータ
            if (_interfaceIndexes.ContainsKey(type))
            {
                string oldIndex = _interfaceIndexes[type];
                if (activeIndexes.Contains(oldIndex))
                {
                    interfaceIndex = oldIndex;
                    result = 0;
                }
            }

            // On a miss or a stale entry, tries each description of the type's list in order and
            // caches the first index found. Without a match the result stays -1, and
            // interfaceIndex is "-1", or null when the list is empty. Only success updates the
            // cache.
            if (result != 0)
            {
                List<string> DEVICE_NAMES;
                if (type == NetworkType.ETHERNET)
                {
                    DEVICE_NAMES = ETHERNET_DEVICE_NAME;
                }
                else
                {
                    DEVICE_NAMES = WLAN_DEVICE_NAME;

                }
                foreach (string DEVICE_NAME in DEVICE_NAMES)
                {
                    if (GetNetworkAdapterIndexFromWmi(DEVICE_NAME, out interfaceIndex, activeIndexes) == 0)
                    {
                        _interfaceIndexes[type] = interfaceIndex;
                        result = 0;
                        break;
                    }
                }
            }
            return result;
        }

        private int GetNetworkAdapterName(string interfaceIndex, out string interfaceName)
        {
            interfaceName = null;

            int result = -1;
            // Cached by interface index. A missing adapter or a null NetConnectionID returns -1
            // and caches nothing. The index is joined directly into the WQL text.
            if (_interfaceNames.ContainsKey(interfaceIndex))
            {
                interfaceName = _interfaceNames[interfaceIndex];
                interfaceName = (interfaceName == null) ? "" : interfaceName;

                result = 0;
            }
            else
            {
                // wmiからインターフェース名を取得する。
                var searcher = new ManagementObjectSearcher();
                searcher.Query.QueryString =
                    "SELECT * FROM Win32_NetworkAdapter WHERE InterfaceIndex = " +
                    interfaceIndex;
                ManagementObjectCollection objectCollection = searcher.Get();

                foreach (ManagementObject o in objectCollection)
                {
                    // 取得
                    var value = o.Properties["NetConnectionID"].Value;
                    if (value == null)
                    {
                        break;
                    }
                    interfaceName = value.ToString();
                    _interfaceNames[interfaceIndex] = interfaceName;

                    result = 0;
                    break;
                }
            }

            return result;
        }

        private int GetNetworkAdapterGuid(string interfaceIndex, out string interfaceGuid)
        {
            int result = -1;
            interfaceGuid = null;

            // wmiからインターフェースのGUIDを取得する。
            var searcher = new ManagementObjectSearcher();
            // Takes the GUID of the first adapter with this index and does not cache it. With no
            // adapter, it returns -1 and interfaceGuid stays null.
            searcher.Query.QueryString =
                "SELECT * FROM Win32_NetworkAdapter WHERE InterfaceIndex = " +
                interfaceIndex;
            ManagementObjectCollection objectCollection = searcher.Get();

            foreach (ManagementObject o in objectCollection)
            {
                // 取得
                interfaceGuid = o.Properties["GUID"].Value.ToString();

                result = 0;
                break;
            }

            return result;
        }

        /// <summary>
        /// Among adapters whose description starts with deviceName and whose index is in
        /// activeIndexes, the highest index wins. The prefix match also accepts names with
        /// "#2"-style suffixes. When none match, interfaceIndex is set to "-1" and -1 is returned.
        /// </summary>
        private int GetNetworkAdapterIndexFromWmi(string deviceName, 
            out string interfaceIndex, List<string> activeIndexes)
        {
            int result = -1;
            int latestIndex = -1;

            var searcher = new ManagementObjectSearcher();
            searcher.Query.QueryString =
                "SELECT * FROM Win32_NetworkAdapterConfiguration";
            ManagementObjectCollection objectCollection = searcher.Get();

            foreach (ManagementObject o in objectCollection)
            {
                // テザリング等のデバイスを除外
                var deviceDesc = o["description"].ToString();
                if (deviceDesc.StartsWith(deviceName) == false) continue;

                var value = o.Properties["InterfaceIndex"].Value;
                if (value == null) continue;

                var index = value.ToString();

                // An adapter missing from netsh's interface list is skipped even when its
                // description matches. Example: matching listed adapters at 7 and 15 give 15.
                if (activeIndexes.Contains(index) == false) continue;

                var indexValue = int.Parse(index);
                if (latestIndex < 0 || latestIndex < indexValue)
                {
                    latestIndex = indexValue;
                    result = 0;
                }
            }
            interfaceIndex = latestIndex.ToString();

            return result;
        }

        private int GetNetmaskFromPrefix(int prefixLength, ref string netmask)
        {
            byte[] bytes = {(byte)(0xFF), (byte)(0xFF), (byte)(0xFF), (byte)(0xFF)};
            if ((prefixLength < 0) || (32 < prefixLength))
            {
                return -1;
            }
            else
            {
                // elem counts the whole 0xFF bytes and offset the bits left in the next byte.
                // Example: prefix 20 gives elem 2 and offset 4.
                int elem = prefixLength / 8;
                int offset = prefixLength % 8;

                // Every byte after the partial one becomes 0.
                for (int i = elem + 1; i < bytes.Length; i++)
                {
                    bytes[i] = (byte)(0x00);
                }

                if (elem != bytes.Length)
                {
                    bytes[elem] = (byte)(bytes[elem] & ~((1 << (8 - offset)) - 1));
                }

                netmask = bytes[0].ToString() + ".";
                netmask += bytes[1].ToString() + ".";
                netmask += bytes[2].ToString() + ".";
                netmask += bytes[3].ToString();
            }
            return 0;
        }

        private static bool IsAddressArgument(string value)
        {
            // Accepts null, or text made only of hex digits, colon, dot and percent, the
            // characters of IPv4 and IPv6 addresses with a zone index, so no space or quote
            // reaches the command strings built from the value. An empty string also passes.
            return value == null || Regex.IsMatch(value, @"^[0-9A-Fa-f:.%]*$");
        }

        // コマンドライン引数 1 つとして解釈されるように引用符で囲む
        private static string QuoteArgument(string value)
        {
            // A non-empty value without whitespace or quotes is returned unchanged. An empty
            // string becomes "" so that it still counts as one argument.
            if (value.Length > 0 && value.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0)
            {
                return value;
            }

            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Backslashes count as literal unless they come before a quote. A run of n
                // backslashes before a quote becomes 2n+1, and before the closing quote it becomes
                // 2n. Example: say "hi" becomes "say \"hi\"", and a\ b\ becomes "a\ b\\".
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                sb.Append(c);
                backslashes = 0;
            }
            sb.Append('\\', backslashes * 2).Append('"');
            return sb.ToString();
        }

        // デフォルト設定で設定されているLTE設定かどうか判定する
        public Boolean IsDefaultLte()
        {
            bool result = false;

            string[] cols;
            // True when the "-s" output has a "Profile:" line with a value. A non-zero exit code
            // gives false.
            if (CommandUtils.ExecuteCommand(COMMAND_NAME_MBN, "-s", out cols) == 0)
            {
                foreach (string s in cols)
                {
                    Match m = Regex.Match(s, @"^\s*Profile:\s*\S.*$");
                    if (m.Success)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        private static readonly int DEFAULT_LTE_RETRY_INTERVAL = 3000;
        private static readonly int DEFAULT_LTE_RETRY_MAX_COUNT = 10;
        public async Task WaitForDefaultLteToStabilize()
        {
            // Checks up to 11 times, with a 3 s wait after each failed check including the last,
            // so it waits about 33 s at most. The caller is not told whether the check ever
            // succeeded.
            for (int i = 0; i <= DEFAULT_LTE_RETRY_MAX_COUNT; i++)
            {
                if (IsDefaultLte()) break;
                await Task.Delay(DEFAULT_LTE_RETRY_INTERVAL);
            }
        }
        // プロトコル ComboBoxの値に対応する値に変更する
        public MbnApi.MBN_AUTH_PROTOCOL ChangeProtocoltoMBN_AUTH_PROTOCOL(int Protocol)
        {
            // Values 1 to 4 map in order to NONE, PAP, CHAP and MSCHAPV2. Any other value,
            // including 0, gives NONE.
            switch(Protocol)
            {
                case 1:
                    return MbnApi.MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_NONE;
                case 2:
                    return MbnApi.MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_PAP;
                case 3:
                    return MbnApi.MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_CHAP;
                case 4:
                    return MbnApi.MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_MSCHAPV2;
                default:
                    return MbnApi.MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_NONE;
            }
        }

        public bool hasCradleWithLan()
        {
            bool hasCradleWithLan = false;
            string interfaceIndex = null;

            // True when an ETHERNET adapter index resolves; a success also updates the cached
            // index. On the model where StartupApi.IsOceans() is true, the Ethernet list is empty,
            // so this is always false.
            if (GetNetworkAdapterIndex(NetworkType.ETHERNET, out interfaceIndex) >= 0)
            {
                hasCradleWithLan = true;
            }

            return hasCradleWithLan;
        }
        #endregion
    }
}
