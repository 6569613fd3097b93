/*
 * Sets up a Windows hosted-network soft access point and produces the SSID, key and QR/NFC
 * payloads that a phone uses to join it. There are two ways to start the AP: one goes through a
 * VirtualRouterHost instance with retries, and the other runs netsh commands as the system user
 * and checks their console output. A static WlanManager is shared by all instances and the static
 * helpers. Static fields let a background worker poll the client count and be told to stop. Keys
 * are encrypted with a fresh IV by SecurityUtility before they go into QR or XML payloads, and
 * decrypted with the stored IV when an NFC payload is read back.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VirtualRouter.Wlan;
using System.Text;
using VirtualRouterHost;
using Sn1Settings.Common;
using System.Text.RegularExpressions;
using Windows.Security.Cryptography;
using Windows.Storage.Streams;
using Windows.System.Display;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Net;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Linq;
using Windows.Networking.Proximity;
using VmControls;

namespace DeviceControls
{
    public class SetUpSoftAP
    {
        /// <summary>
        /// Every QR payload built by getStringForQRSoftAp starts with this marker, ahead of its
        /// length-prefixed fields.
        /// </summary>
        private readonly static string QR_INFO_PREFIX = "QALQR_";
        private readonly static string QR_INFO_DELIMITER = ";";

        private const int MAX_SSID_LENGTH = 32;

        private const int MIN_SECURITY_KEY_LENGTH = 8;
        private const int MAX_SECURITY_KEY_LENGTH = 63;

        /// <summary>
        /// Passed as the peer limit whenever the SSID is configured, so at most this many clients
        /// are requested.
        /// </summary>
        private const int MAX_CONNECTION_NUM = 5;

        /// <summary>
        /// Upper bound on start attempts in setAccessPoint; StartSoftApCmd also uses it as its loop
        /// bound.
        /// </summary>
        private const int AP_CONNECT_RETRY_COUNT = 5;
        /// <summary>
        /// Longest time, in milliseconds, that setAccessPoint waits for the hosted network to
        /// report idle before it tries Start.
        /// </summary>
        private const int AP_START_CHANGE_WAIT = 3000;
        private const int DRS_RADIO_INVALID = 5;
        private const string STOP_COMMAND = "netsh wlan stop hostednetwork";

        private const string CRLF = "\r\n";
        private const int PORT = 8082;
        private const int BACKLOG = 100;

        /// <summary>
        /// Each instance owns its own router host; the static mWlanManager below is created once
        /// and then shared.
        /// </summary>
        private VirtualRouterHost.VirtualRouterHost mVirtualRouterHost;
        private static VirtualRouter.Wlan.WlanManager mWlanManager;
        private readonly ProximityDevice _device;

        public enum CheckMode
        {
            SoftAp,
            Meeting,
            PhoteImport,
            Unknown,
        };

        /// <summary>
        /// Shared stop signal for the client-count polling loop. StopSoftAp sets it, and the worker
        /// clears it each time it starts.
        /// </summary>
        public static bool StopConnectClinetCheck = false;
        /// <summary>
        /// Chooses which error event the polling worker raises when the client count can't be read.
        /// </summary>
        public static CheckMode SoftApCheckMode = CheckMode.SoftAp;

        private bool softAP_state = false;


        ~SetUpSoftAP()
        {
        }

        /// <summary>
        /// Backing record for the Ssid, Key and OneTimeMode properties. The constructor fills it
        /// with empty or default values.
        /// </summary>
        SoftAPRecord mRecord = new SoftAPRecord();

        public string Ssid
        {
            get
            {
                return mRecord.Id;
            }
            set
            {
                // A null value is stored as an empty string, so the getter never returns null
                // after a set.
                if (value == null)
                    mRecord.Id = "";
                else
                    mRecord.Id = value;
            }
        }
        public string Key
        {
            get
            {
                return mRecord.Key;
            }
            set
            {
                if (value == null)
                    mRecord.Key = "";
                else
                    mRecord.Key = value;
            }
        }

        public int OneTimeMode
        {
            get
            {
                return mRecord.OneTimeMode;
            }
            set
            {
                // Only 0 and 1 are kept; any other value, such as 2 or -1, is stored as 0.
                if (!(value == 0 || value == 1))
                    mRecord.OneTimeMode = 0;
                else
                    mRecord.OneTimeMode = value;
            }
        }

        public SetUpSoftAP()
        {
            // The WlanManager is static, so only the first instance creates it; InitWlanManager
            // can replace it later.
            if (mWlanManager == null)
            {
                mWlanManager = new VirtualRouter.Wlan.WlanManager();
            }
            mVirtualRouterHost = new VirtualRouterHost.VirtualRouterHost();

            mRecord.Id = "";
            mRecord.Key = "";
            mRecord.OneTimeMode = 0;
            mRecord.Master = false;
            mRecord.MacAddress = "";
            mRecord.Meeting = true;
        }

        public bool StartSoftAp(string ssidString, string keyString)
        {
            bool ret = false;

            // errorMessage is passed in as empty; softAP_state turns true only when the router
            // host reports a successful start.
            if (setAccessPoint(ssidString, keyString, false, ""))
            {
                softAP_state = true;
                ret = true;
            }
            return ret;
        }

        /* -- Windows 10 レシピ 戦略転換 -- */
        public bool StartSoftApCmd(string strSSID, string strPassKey)
        {
            bool ret = false;

            try
            {
                string[] retStrings;
                int retryCount = 0;
                bool stat;

                // Every path through this body ends in break, so the netsh sequence runs once. Any
                // step that fails leaves ret false.
                while (retryCount++ < AP_CONNECT_RETRY_COUNT)
                {
                    stat = false;

                    CommandUtils.ExecuteCommandAsSystemUser("netsh", "wlan set hostednetwork mode=allow", out retStrings);
                    foreach (string line in retStrings)
                    {
                        // Only an exact success line in either the English or the Japanese netsh
                        // output counts. Any other output ends the attempt.
                        Match match = Regex.Match(line, @"^\s*(ホストされたネットワーク モードは許可に設定されています。|The hosted network mode has been set to allow.)\s*$");
                        if (match.Success)
                        {
                            stat = true;
                            break;
                        }
                    }
                    if (!stat)
                    {
                        ret = false;
                        break;
                    }

                    // The SSID is set through the shared WlanManager between the netsh calls, so
                    // the mode must already be allowed at this point.
                    if (!SetConnectionSettings(strSSID, MAX_CONNECTION_NUM))
                    {
                        ret = false;
                        break;
                    }

                    // The key is placed inside a double-quoted netsh argument, so a null key or
                    // one containing a quote is refused before the command is built.
                    if (strPassKey == null || strPassKey.IndexOf('"') >= 0)
                    {
                        ret = false;
                        break;
                    }

                    stat = false;
                    CommandUtils.ExecuteCommandAsSystemUser("netsh", "wlan set hostednetwork key=\"" + strPassKey + "\" keyusage=temporary", out retStrings);
                    foreach (string line in retStrings)
                    {
                        Match match = Regex.Match(line, @"^\s*(ホストされたネットワークのユーザー キー パスフレーズが正常に変更されました。|The user key passphrase of the hosted network has been successfully changed.)\s*$");
                        if (match.Success)
                        {
                            stat = true;
                            break;
                        }
                    }
                    if (!stat)
                    {
                        ret = false;
                        break;
                    }

                    stat = false;
                    CommandUtils.ExecuteCommandAsSystemUser("netsh", "wlan start hostednetwork", out retStrings);
                    foreach (string line in retStrings)
                    {
                        Match match = Regex.Match(line, @"^\s*(ホストされたネットワークが開始しました。|The hosted network started.)\s*$");
                        if (match.Success)
                        {
                            stat = true;
                            break;
                        }
                    }
                    if (!stat)
                    {
                        break;
                    }

                    ret = true;
                    break;
                }
            }
            catch
            {
            }

            return ret;
        }

        public bool StopSoftAp()
        {
            bool ret = true;
            // Setting the shared flag ends SoftApConnetctTerminalWorker_DoWork at its next check,
            // which is within about two seconds.
            StopConnectClinetCheck = true;

            string[] retStrings;
            // The netsh output is read but not checked, so this method returns true no matter what
            // the command reports.
            CommandUtils.ExecuteCommandAsSystemUser("netsh", "wlan stop hostednetwork", out retStrings);

            foreach (string line in retStrings)
            {
            }

            return ret;
        }

        public bool setAccessPoint(string strSSID, string strPassKey, bool bIcsChecked, string errorMessage)
        {
            bool ret = false;

            errorMessage = "";

            // SSID or password failures and a missing ICS connection break out at once. Only a
            // failed Start leads to another of the five attempts.
            for (int count = 0; count < AP_CONNECT_RETRY_COUNT; count++)
            {
                mVirtualRouterHost.setNetworkEnable();
                if (!mVirtualRouterHost.SetConnectionSettings(strSSID, MAX_CONNECTION_NUM))
                {
                    ret = false;
                    break;
                }
                if (!mVirtualRouterHost.SetPassword(strPassKey))
                {
                    ret = false;
                    break;
                }

                IEnumerable<SharableConnection> connections = mVirtualRouterHost.GetSharableConnections();
                // The first sharable connection is picked, or null when there is none. It is
                // passed to Start even when ICS is not requested.
                SharableConnection selectConnection = connections.FirstOrDefault();
                if (bIcsChecked)
                {
                    // 設定が無い場合は失敗させる
                    if (selectConnection == null || selectConnection.DeviceName.Equals("None"))
                    {
                        ret = false;
                        break;
                    }
                }

                // 通信状態がIdleになっていない場合
                for (int waitTime = 0; !mVirtualRouterHost.isHostedNetworkStateIdle() && waitTime < AP_START_CHANGE_WAIT; waitTime += BACKLOG)
                {
                    Thread.Sleep(BACKLOG);
                }

                if (mVirtualRouterHost.Start(bIcsChecked, selectConnection))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        public void UpdateWirelessStatus()
        {
            // Uses a short-lived WlanManager that is separate from the shared static one, and
            // disposes it after the scan.
            WlanManager connection = new WlanManager();
            connection.scanWirelessLAN();

            connection.Dispose();
            connection = null;
        }

        public bool StartConnectSoftAp(string strSSID, string strPassKey)
        {
            // Joins an existing network as a client through a temporary WlanManager, and returns
            // its connect result after disposing it.
            WlanManager connection = new WlanManager();

            bool ret = connection.connetWirelessLAN(strSSID, strPassKey);

            connection.Dispose();
            connection = null;

            return ret;
        }

        public bool StopConnectSoftAp()
        {
            WlanManager connection = new WlanManager();

            connection.DisConnetWirelessLAN();

            connection.Dispose();
            connection = null;

            return true;
        }

        public bool SetConnectionSettings(string ssid, int maxNumberOfPeers)
        {
            try
            {
                // Any exception from the shared manager, including when it is null, is turned into
                // false.
                mWlanManager.SetConnectionSettings(ssid, maxNumberOfPeers);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static void InitWlanManager()
        {
            // Replaces the shared manager for every instance with one built using the true
            // argument.
            mWlanManager = new WlanManager(true);
        }

        public bool isHostedNetworkStateIdle()
        {
            return mWlanManager.isHostedNetworkStateIdle;
        }

        public static void SoftApConnetctTerminalWorker_DoWork(object sender, System.EventArgs e)
        {
            try
            {
                String ret = "";

                StopConnectClinetCheck = false;

                // Polls netsh every two seconds and publishes the raw client-count text to the
                // view model until the flag is set or the count disappears.
                while (!StopConnectClinetCheck)
                {
                    ret = GetClientCountStatus();
                    // An empty result means no client-count line was found in the netsh output.
                    // The loop stops and raises 10300 in SoftAp mode or 10100 in Meeting mode;
                    // PhoteImport and Unknown raise nothing.
                    if (ret.Equals(""))
                    {
                        StopConnectClinetCheck = true;
                        if (SoftApCheckMode == CheckMode.SoftAp)
                        {
                            SmartphoneDirect.SD_OnRaiseSoftApErrorEvent(new SoftApErrorEventArgs(10300, "Soft AP Error."));
                        }
                        else if (SoftApCheckMode == CheckMode.Meeting)
                        {
                            SmartphoneDirect.SD_OnRaiseMeetingErrorEvent(new MeetingErrorEventArgs(10100, "Metting Error."));
                        }
                        else if (SoftApCheckMode == CheckMode.PhoteImport)
                        {
                            // Photo Import Error.
                        }

                        break;
                    }

                    SmartphoneDirectViewModel.Instance.NetwrokConnectTerminalCount = ret;
                    Thread.Sleep(2000);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void SoftApConnetctTerminalWorker_RunWorkerCompleted(object sender, System.EventArgs e)
        {
        }

        private static String GetClientCountStatus()
        {
            String ret = "";
            string[] retStrings;

            CommandUtils.ExecuteCommand("netsh", "wlan show hostednetwork", out retStrings);
            foreach (string line in retStrings)
            {
                // Matches the English or Japanese label and captures the first non-space token
                // after the colon. For "Number of clients : 2" it returns "2", and it returns ""
                // if no line matches.
                Match match = Regex.Match(line, @"^\s*(クライアント数|Number of clients)\s*:\s*(\S+)\s*$");
                if (match.Success)
                {
                    if (match.Groups.Count == 3)
                    {
                        ret = match.Groups[2].Value;
                        break;
                    }
                }
            }

            return ret;
        }

        public static bool RestartWlanAutoConfig()
        {
            bool ret = true;

            // wlanサービスの再起動
            string[] retStrings;
            // The output is not inspected and ret stays true, so start wlansvc always runs after
            // stop.
            CommandUtils.ExecuteCommandAsSystemUser("net", "stop wlansvc", out retStrings);

            foreach (string line in retStrings)
            {
            }

            if (ret)
            {
                CommandUtils.ExecuteCommandAsSystemUser("net", "start wlansvc", out retStrings);

                foreach (string line in retStrings)
                {
                }
            }
            return ret;
        }

        public static void SoftApConnetctCheckWorker_RunWorkerCompleted(object sender, System.EventArgs e)
        {
        }

        // 端末名取得
        public static string getComputerName()
        {
            return System.Environment.MachineName;
        }

        public static string getHostName()
        {
            string gate_ret;

            gate_ret = getDefaultGateway();

            // Reverse-resolves the gateway address, or the fixed fallback. A DNS failure throws to
            // the caller.
            IPHostEntry host = Dns.GetHostEntry(gate_ret);

            return host.HostName;
        }

        public static string getDefaultGateway()
        {
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

            string gateString = "";

            foreach (NetworkInterface i in interfaces)
            {
                // Only the interface named exactly "Wi-Fi" is used. Its first gateway address
                // wins, and a later interface with the same name would overwrite it.
                if (i.Name.Equals("Wi-Fi"))
                {
                    IPInterfaceProperties prop = i.GetIPProperties();
                    GatewayIPAddressInformationCollection cols = prop.GatewayAddresses;
                    if (cols.Count > 0)
                    {
                        foreach (GatewayIPAddressInformation info in cols)
                        {
                            gateString = info.Address.ToString();
                            break;
                        }
                    }
                }

            }

            // Can not get Wi-Fi IP Address.
            if(gateString.Equals(""))
            {
                gateString = "192.168.173.1";
            }

            return gateString;
        }

        public static string getIpAddress(bool master)
        {
            string ret = "";
            string host = System.Net.Dns.GetHostName();
            System.Net.IPAddress[] adrList = System.Net.Dns.GetHostAddresses(host);
            foreach (System.Net.IPAddress address in adrList)
            {
                // Matches any address containing that prefix. When master is false, the exact ".1"
                // address is cleared and scanning goes on; any other match ends the loop. Returns
                // "" if nothing qualifies.
                if (address.ToString().IndexOf("192.168.173.") >= 0)
                {
                    ret = address.ToString();

                    if(master == false && ret.Equals("192.168.173.1"))
                    {
                        ret = "";
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return ret;
        }


        private static string BytesToHexString(byte[] bytes)
        {
            // Two uppercase hex digits per byte, so {0x0A, 0xFF} becomes "0AFF".
            StringBuilder hex = new StringBuilder();

            for (int i = 0; i < bytes.Length; i++)
            {
                hex.Append(bytes[i].ToString("X2"));
            }

            return hex.ToString();
        }

        public static SoftAPRecord StringLinkNFCAnalize(string NFCString)
        {
            SoftAPRecord SoftAP_Info = new SoftAPRecord();

            // NFC String To Hex Binary
            IBuffer generateBuffer = CryptographicBuffer.ConvertStringToBinary(NFCString, BinaryStringEncoding.Utf8);
            byte[] nfcBytes = new byte[generateBuffer.Length];
            generateBuffer.CopyTo(nfcBytes);

            // Extract From XML
            MemoryStream mem = new MemoryStream(nfcBytes, true);
            XmlSerializer serializer = new XmlSerializer(typeof(SoftAPRecord));
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTD processing prohibited and no resolver, input that contains a DTD makes the
            // reader throw. Parse errors reach the caller.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(mem, settings))
            {
                SoftAP_Info = (SoftAPRecord)serializer.Deserialize(reader);
            }

            // Decrypt key.
            SecurityUtility su = new SecurityUtility();
            SoftAP_Info.Key = su.Decrypt(SoftAP_Info.Key, SoftAP_Info.Iv);

            return SoftAP_Info;
        }

        public static string getStringSoftAp(SoftAPRecord record)
        {
            MemoryStream mem = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(SoftAPRecord));
            serializer.Serialize(mem, record);
            // ASCII decoding turns any byte above 0x7F, such as a non-ASCII SSID character, into
            // '?'.
            return Encoding.ASCII.GetString(mem.ToArray());
        }

        public static SoftAPRecord getSoftApRecord(string strSSID, string strPassKey)
        {
            //-- QALShare IVを作成 --
            SoftAPRecord ret = new SoftAPRecord();

            // Get Iv
            SecurityUtility su = new SecurityUtility();
            // Each call gets its own IV. The same IV is stored in the record so
            // StringLinkNFCAnalize can decrypt the key.
            byte[] iv = su.getIvData();

            // Encrypt key.
            string encrypt = su.Encrypt(strPassKey, iv);

            ret.Id = strSSID;
            ret.Key = encrypt;
            ret.Master = false;
            ret.OneTimeMode = 0;
            ret.Iv = iv;
            ret.MacAddress = "";
            ret.Meeting = true;

            return ret;
        }

        public static string getStringForQRSoftAp(string strSSID, string strPassKey,bool isMeeting,bool isMaster)
        {
            // QR to String Code
            string ret;

            ret = QR_INFO_PREFIX;

            // IVを作成
            SecurityUtility su = new SecurityUtility();
            byte[] iv = su.getIvData();
            // The IV goes into the QR text as uppercase hex, and the encrypted key is stored in
            // the form su.Encrypt returns.
            string ivs = BytesToHexString(iv);

            // Encrypt key.
            string encrypt = su.Encrypt(strPassKey, iv);

            //-- QALShare パスワード暗号化 --

            string meetingMode;
            string masterMode;

            if (isMeeting == true)
            {
                meetingMode = "1";
            }
            else
            {
                meetingMode = "0";
            }
            if (isMaster == true)
            {
                masterMode = "1";
            }
            else
            {
                masterMode = "0";
            }

            // Each field is written as a 3-digit zero-padded decimal length followed by its text.
            // SSID "MyAP" gives "004MyAP" and meeting mode "1" gives "0011", making
            // "QALQR_004MyAP" + key + IV + "0011" + master. A null SSID throws.
            ret = ret + strSSID.Length.ToString("D3") + strSSID;

            ret = ret + encrypt.Length.ToString("D3") + encrypt;
            ret = ret + ivs.Length.ToString("D3") + ivs;
            ret = ret + meetingMode.Length.ToString("D3") + meetingMode;

            //-- QALShare マスターモードフラグを追加 --
            ret = ret + masterMode.Length.ToString("D3") + masterMode;

            return ret;
        }

        // SSID生成
        public static string getSoftApSSID()
        {
            string ret = "";

            string mName = "";
            string bssid = "";

            try
            {
                // 機種名
                //モデル名の取得
                ManagementScope Scope = new ManagementScope(@"root\cimv2");
                Scope.Connect();
                ObjectQuery Query = new ObjectQuery(@"select Manufacturer,Model from Win32_ComputerSystem");
                ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Scope, Query);
                ManagementObjectCollection col = Searcher.Get();
                StringBuilder InfStr = new StringBuilder();

                // All returned Model values are concatenated, and the result is cut to 19
                // characters.
                foreach (ManagementObject obj in col)
                {
                    InfStr.AppendFormat("{0}", obj.GetPropertyValue("Model"));
                }

                mName = InfStr.ToString();

                if (mName.Length > 19)
                {
                    // SSIDの規定は19
                    mName = mName.Remove(19);

                }

                // MACアドレスの取得

                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface i in interfaces)
                {
                    if (i.Name.Equals("Wi-Fi"))
                    {
                        byte[] ba = i.GetPhysicalAddress().GetAddressBytes();
                        if (ba.Length == 6)
                        {
                            // Only the last two MAC bytes are used, so bytes 4F and 0A give
                            // "4F0A". Model "ABC-123" then yields "ABC-123_AP_4F0A", which is at
                            // most 19+4+4 = 27 characters. Without a Wi-Fi interface the suffix is
                            // empty, as in "ABC-123_AP_".
                            bssid = string.Format("{0:X02}{1:X02}", ba[4], ba[5]);

                            break;
                        }

                    }
                }

                ret = string.Format("{0}_AP_{1}", mName, bssid);

            }
            catch
            {
                // Any WMI or network failure falls back to the fixed SSID "SSID".
                ret = "SSID";
            }

            return ret;
        }

        // キー生成　12桁
        public static string getSoftApKey()
        {
            string ret = "";

            System.Security.Cryptography.RandomNumberGenerator rand = System.Security.Cryptography.RandomNumberGenerator.Create();
            char[] chAry = new char[12];
            // 英数字をランダムで作る
            try
            {
                for (int i = 0; i < chAry.Length; i++)
                {
                    // Each of the 12 positions first picks lowercase, uppercase or digit with
                    // equal odds, then a character within that class. A digit is therefore 1/30
                    // likely per position, while a given letter is 1/78.
                    switch (NextRandom(rand, 3))
                    {
                        case 0:
                            chAry[i] = (char)('a' + NextRandom(rand, 26));
                            break;
                        case 1:
                            chAry[i] = (char)('A' + NextRandom(rand, 26));
                            break;
                        case 2:
                            chAry[i] = (char)('0' + NextRandom(rand, 10));
                            break;
                    }
                }
                ret = new string(chAry);
            }
            catch
            {
                // The fixed key is used only if random generation throws.
                ret = "SOFTAPKEY";
            }
            rand.Dispose();

            return ret;
        }

        private static int NextRandom(System.Security.Cryptography.RandomNumberGenerator rng, int maxValue)
        {
            byte[] data = new byte[4];
            // Rejection sampling keeps only values below the largest multiple of maxValue, so the
            // modulo is uniform. For 26 the limit is 165191049×26 = 4294967274, so 22 values are
            // redrawn. For 3 the limit equals uint.MaxValue, so only that value is redrawn.
            // maxValue must be positive.
            uint limit = (uint.MaxValue / (uint)maxValue) * (uint)maxValue;
            uint value;
            do
            {
                rng.GetBytes(data);
                value = BitConverter.ToUInt32(data, 0);
            } while (value >= limit);
            return (int)(value % (uint)maxValue);
        }
    }
}
