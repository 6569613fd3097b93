/*
 * Connects the Wi-Fi interface to a given access point by running netsh in a hidden child process
 * and parsing its text output. ConnectAp first makes sure a fixed profile exists, importing it
 * from an XML file beside the entry assembly if it is missing. It then checks that the SSID
 * appears in the visible-network list, rewrites the profile's SSID and key, and asks netsh to
 * connect with that profile. Every command goes through ExecNetsh and ExecCmd, which log the
 * command line and return the standard output.
 */
using System;
using System.IO;
using System.Reflection;


namespace DeviceControls
{
    public class NetshWlanConnection
    {

        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly String DIRNAME_PROFILE = "Profile";
        private static readonly String FILENAME_PROFILE = "QAConnectHostProfile.xml";
        private static readonly String NAME_PROFILE = "QAConnectHostProfile";
        private static readonly String INTERFACENAME_WIFI = "Wi-Fi";

        private static readonly String[] Split_RET = new String[] { "\r\n" };
        private static readonly String[] Split_SPACE = new String[] { " " };


        private static void PrintDebugMessage(String s)
        {
            logger.Debug(s);
        }

        /// <summary>
        /// Returns false only when the SSID is not in the current network list. A true result means
        /// the set and connect commands were issued, since their output is not checked.
        /// </summary>
        public static bool ConnectAp(String ssid, String key)
        {
            PrintDebugMessage("ConnectAp() ssid=" + ssid);
            
            if (IsExistProfile(NAME_PROFILE) == false){
                PrintDebugMessage("IsExistProfile() = false");
                ExecNetshAddProfile(GetLocalProfilePath(), INTERFACENAME_WIFI);
            }

            if(IsAvailableSSID(ssid) == false){
                return false;
            }

            ExecNetshSetSSIDandKey(NAME_PROFILE, ssid, key);

            ExecNetshConnect(NAME_PROFILE);

            return true;
        }

        private static String GetLocalProfilePath()
        {
            String dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            // The path is resolved against the entry assembly's directory, not the working
            // directory, so the Profile folder must sit beside the executable.
            return dir + "\\" + DIRNAME_PROFILE + "\\" + FILENAME_PROFILE;
        }

        private static bool IsExistProfile(String targetProfileName)
        {
            bool existsFlag = false;
            String ret = ExecNetshShowProfiles();
            String[] ary = ret.Split(Split_RET, StringSplitOptions.RemoveEmptyEntries);
            foreach (String str in ary)
            {
                String[] line = str.Split(Split_SPACE, StringSplitOptions.RemoveEmptyEntries);
                // Each output line is split on spaces and the token at index 3 is compared
                // exactly; lines with fewer than four tokens are skipped.
                if (line.Length >= 4 && line[3].Equals(targetProfileName))
                {
                    existsFlag = true;
                    break;
                }
            }
            return existsFlag;
        }

        private static bool IsAvailableSSID(String ssid)
        {
            bool existsFlag = false;
            String ret = ExecNetshShowNetworks();
            String[] ary = ret.Split(Split_RET, StringSplitOptions.RemoveEmptyEntries);
            foreach (String str in ary)
            {
                String[] line = str.Split(Split_SPACE, StringSplitOptions.RemoveEmptyEntries);
                // A line such as "SSID 1 : Office" splits into SSID, 1, :, Office, so index 3
                // holds the network name; the comparison is exact and case-sensitive.
                if (line.Length >= 4 && line[0].Equals("SSID") && line[3].Equals(ssid))
                {
                    existsFlag = true;
                    break;
                }
            }
            return existsFlag;
        }

        private static String ExecNetshShowProfiles()
        {
            return ExecNetsh("wlan show profiles");
        }

        private static String ExecNetshShowNetworks()
        {
            return ExecNetsh("wlan show networks");
        }

        private static String ExecNetshAddProfile(String profilePath, String interfaceName)
        {
            return ExecNetsh("wlan add profile filename=\"" + profilePath + "\" interface=\"" + interfaceName + "\"");
        }

        private static String ExecNetshSetSSIDandKey(String profiileName, String ssid, String key)
        {
            // The second command string replaces the key with asterisks and is used only for
            // logging, so the key itself never reaches the debug log.
            return ExecNetsh("wlan set profileparameter name=\"" + profiileName + "\" SSIDname=\"" + RemoveQuotes(ssid) + "\" keyMaterial=\"" + RemoveQuotes(key) + "\"",
                "wlan set profileparameter name=\"" + profiileName + "\" SSIDname=\"" + RemoveQuotes(ssid) + "\" keyMaterial=\"********\"");
        }

        private static String RemoveQuotes(String value)
        {
            // Double quotes are stripped so a value cannot end the quoted netsh argument early;
            // null passes through and concatenates as an empty string.
            return value == null ? null : value.Replace("\"", "");
        }

        private static String ExecNetshConnect(String profiileName)
        {
            return ExecNetsh("wlan connect name=\"" + profiileName + "\"");
        }

        private static String ExecNetsh(String arg, String logArg = null)
        {
            PrintDebugMessage("ExecNetsh(): cmd = netsh " + (logArg ?? arg));
            // The log text falls back to the real arguments when no masked version is given.
            return ExecCmd("netsh", arg, logArg ?? arg);
        }

        private static String ExecCmd(String cmd, String arg, String logArg)
        {
            // Process.Start()を使用したコマンドの実行方法.  
            String result = String.Empty;
            // Any failure to start or read the process is logged with the masked arguments and
            // swallowed. The caller then gets an empty string, which the profile and network
            // parsers treat as having no matching line.
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();

                p.StartInfo.FileName = cmd;

                p.StartInfo.UseShellExecute = false;

                // 標準出力を行うかどうか
                p.StartInfo.RedirectStandardOutput = true;

                p.StartInfo.RedirectStandardInput = false;

                // ウィンドウを表示しないかどうか
                p.StartInfo.CreateNoWindow = true;

                p.StartInfo.Arguments = arg;

                //起動  
                p.Start();

                //出力を読み取る  
                result = p.StandardOutput.ReadToEnd();

                //プロセス終了まで待機する  
                //WaitForExitはReadToEndの後である必要あり  
                //(親プロセス、子プロセスでバッファリングの問題があるらしい)  
                p.WaitForExit();
                p.Close();
            }
            catch (Exception)
            {
                PrintDebugMessage("ExecCmd Exception. Cmd = " + cmd + " " + logArg);
            }
            return result;
        }
    }
}
