/*
 * Polls the Windows ARP table on a background worker until a dynamically learned host appears in
 * the 192.168.173.x range, and treats that host as the phone. In meeting mode it repeatedly
 * fetches a three-line parameter text from that host over HTTP on port 8080 and fires an
 * acknowledgement request. It then hands the parsed display flag, IP and port to
 * SmartphoneDirect.OnRaiseApInfoEvent, or reports a numbered meeting error; in photo mode it
 * passes on just the found address. StartClientConnectWait and EndClientConnectWait share the
 * static IsActiveHttpConnectWorker flag with the worker, whose loops recheck it as their stop
 * signal, and a static mutex keeps two worker runs from overlapping.
 */
using log4net;
using Sn1Settings.Common;
using System;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using VmControls;

namespace DeviceControls
{
    // Add for スマートフォン連携
    public class HttpConnection
    {
        //--------------------//
        // スレッド共通       //
        //--------------------//
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Routes every message of this class to the log4net logger at Debug level.
        /// </summary>
        public static void PrintDebugMessage(string s)
        { logger.Debug(s); }


        //--------------------------//
        // Android端末接続ポーリング//
        //--------------------------//
        private static BackgroundWorker mClientConnectWaitWorker = null;
        /// <summary>
        /// Set true by StartClientConnectWait and cleared by EndClientConnectWait or by the worker
        /// when it finishes; while it is true, a new start is refused.
        /// </summary>
        private static bool _isActiveHttpConnectWorker = false;
        public static bool IsActiveHttpConnectWorker
        {
            get { return _isActiveHttpConnectWorker; }
            set 
            {
                if (_isActiveHttpConnectWorker != value)
                {
                    _isActiveHttpConnectWorker = value;
                }
            }
        }
        /// <summary>
        /// Read by the worker once an address is found, to choose between the meeting path and the
        /// photo path.
        /// </summary>
        private static VmControls.AppMode _currentMode = AppMode.Meeting;
        /// <summary>
        /// Held by a worker for the whole of DoWork, so a worker started right after
        /// EndClientConnectWait blocks until the previous run releases it.
        /// </summary>
        private static Mutex _statusMutex = new Mutex();

        private static readonly string UriMeeting = "meeting_params";
        private static readonly string UriMeetingAck = "meeting_ack";
        /// <summary>
        /// Number of non-empty CRLF-separated lines the meeting parameter text must have: display
        /// flag, IP address and port.
        /// </summary>
        private static readonly int UriMeetingLines = 3;
        private static readonly string HttpPort = "8080";
        /// <summary>
        /// Timeouts in milliseconds: 15000 per parameter download, 60000 as the overall wait for
        /// the phone's server (compared in seconds as 60), and 5000 for the acknowledgement
        /// request.
        /// </summary>
        private static readonly int TimeoutHttpClient = 15000;
        private static readonly int TimeoutHttpServerStart = 60000;
        private static readonly int TimeoutCancelRequest = 5000;
        /// <summary>
        /// A fourth timeout (count 4 &gt; 3) ends the meeting fetch with error 20100.
        /// </summary>
        private static readonly int RequestRetryMax = 3;


        /// <summary>
        /// 会議の場合: Android端末からのHTTP connectコネクションを待受けします
        /// 写真取込の場合: Android端末から情報取得
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns> 
        public static bool StartClientConnectWait(AppMode mode)
        {
            PrintDebugMessage("StartClientConnectWait()");
            // Returns false without changing the mode when a worker is already marked active.
            if (IsActiveHttpConnectWorker == true)
            {
                // 二重起動を防止
                return false;
            }

            // The flag is raised before RunWorkerAsync so that the worker's loop sees it as true
            // on its first check.
            IsActiveHttpConnectWorker = true;
            _currentMode = mode;
            mClientConnectWaitWorker = new BackgroundWorker();
            mClientConnectWaitWorker.WorkerSupportsCancellation = true; /* 途中キャンセルを許可 */
            mClientConnectWaitWorker.DoWork += new DoWorkEventHandler(ClientConnectWaitWorker_DoWork);
            mClientConnectWaitWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ClientConnectWaitWorker_RunWorkerCompleted);
            mClientConnectWaitWorker.RunWorkerAsync();
            return true;
        }

        /// <summary>
        /// 会議接続待受け処理を終了します
        /// </summary>
        /// <returns></returns>
        public static bool EndClientConnectWait()
        {
            // Always returns true and does not wait for the worker, which stops at its next flag
            // check: up to 500 ms in the polling loop, or the length of a pending download in
            // GetInfoMeeting.
            PrintDebugMessage("EndClientConnectWait()");

            if (IsActiveHttpConnectWorker == true)
            {
                IsActiveHttpConnectWorker = false;
            }

            return true;
        }

        /// <summary>
        /// 会議接続待受け Poolingスレッド
        /// </summary>
        private static void ClientConnectWaitWorker_DoWork(object sender, System.EventArgs e)
        {
            PrintDebugMessage("ClientConnectWaitWorker_DoWork()");
            _statusMutex.WaitOne();

            // Polls the ARP table every 500 ms until an address is found or the flag is cleared;
            // this loop has no other time limit.
            while (IsActiveHttpConnectWorker == true)
            {
                string ipAddr = GetIpAddress();

                // GetIpAddress returns string.Empty when no entry matches, so any other value is
                // taken as the phone's address, and the loop ends after handling it once.
                if (string.Empty.Equals(ipAddr) == false)
                {
                    // Android側のIPアドレスが特定できた場合
                    if (_currentMode == AppMode.Meeting)
                    {
                        GetInfoMeeting(ipAddr);
                    }
                    else if (_currentMode == AppMode.Photo)
                    {
                        GetInfoPhotoImport(ipAddr);
                    }
                    break;
                }

                Thread.Sleep(500);
            }

            _statusMutex.ReleaseMutex();
            // If a newer worker was started after this one was stopped, mClientConnectWaitWorker
            // points to the newer one, and this check keeps the old run from clearing the flag the
            // new run depends on.
            if (sender == mClientConnectWaitWorker)
            {
                IsActiveHttpConnectWorker = false; // スレッド終了アピール
            }
        }

        /// <summary>
        /// 会議接続用のファイルを取得
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <returns>true: ファイル取得成功、false: ファイル取得失敗</returns>
        private static bool GetInfoMeeting(string ipAddr)
        {
            // Returns true on success or when stopped through the flag, and false after raising
            // one of the meeting errors 20100, 20200, 20300 or 20400.
            PrintDebugMessage("GetInfoMeeting()");
            WebClientAddTimeout wc = null;
            string[] lines = null;
            int count = 0;

            // Android側WEBサーバ起動待ち、タイムアウトになるまでリトライを行う
            DateTime start = DateTime.Now;
            DateTime current = start;
            // Retries while the flag stays set and less than 60 seconds have passed since the
            // start; a download that does not throw breaks out with lines set, so lines stays null
            // afterwards only on a stop or when time runs out.
            while (IsActiveHttpConnectWorker == true && (current - start).TotalSeconds < (TimeoutHttpServerStart / 1.0e+3))
            {
                try
                {
                    Thread.Sleep(500);
                    current = DateTime.Now;
                    PrintDebugMessage("Androd側のWEBサーバ起動のための待機時間(秒): " + (current - start).TotalSeconds);

                    // Each attempt creates a fresh client with the 15 s timeout, disposing the one
                    // left over from a failed attempt.
                    if (wc != null)
                    {
                        wc.Dispose();
                    }
                    wc = new WebClientAddTimeout(TimeoutHttpClient);
                    wc.Proxy = null; // プロキシサーバを使用しないように指定

                    wc.Encoding = Encoding.UTF8;
                    string contents = wc.DownloadString(getHttpUrl(ipAddr, HttpPort, UriMeeting));
                    wc.Dispose();
                    // Once the parameters arrive, a second client with the 5 s timeout sends an
                    // asynchronous GET to meeting_ack; its result is neither awaited nor checked
                    // here.
                    wc = new WebClientAddTimeout(TimeoutCancelRequest);
                    wc.Proxy = null; // プロキシサーバを使用しないように指定

                    // ファイル取得したらAndroid側のコールバックをキャンセルすえう
                    wc.DownloadStringAsync(new Uri(getHttpUrl(ipAddr, HttpPort, UriMeetingAck)));

                    PrintDebugMessage("会議開始用ファイル  ---ここから---");
                    PrintDebugMessage(contents);
                    PrintDebugMessage("会議開始用ファイル  ---ここまで---");

                    lines = contents.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    if (lines != null)
                    {
                        // 会議開始用ファイル取得成功
                        break;
                    }
                }
                catch (WebException wex)
                {
                    current = DateTime.Now;
                    PrintDebugMessage("GetInfoMeeting(): ファイル取得失敗 ErrorStatus=" + wex.Status);
                    // A refused connection and an HTTP error response are both treated as the
                    // server not being up yet, and are retried until the 60 second limit.
                    if (wex.Status == WebExceptionStatus.ConnectFailure)
                    {
                        // DownloadStringが成功するまで、単純に繰り返し
                        continue;
                    }
                    else if (wex.Status == WebExceptionStatus.ProtocolError)
                    {
                        HttpWebResponse response = (HttpWebResponse)wex.Response;
                        PrintDebugMessage("URI = " + response.ResponseUri);
                        continue;
                    }
                    else if (wex.Status == WebExceptionStatus.Timeout)
                    {
                        // Timeouts are counted across attempts, and the first three fall through
                        // to another attempt. If each takes the full 15 s plus the 0.5 s sleep,
                        // the fourth attempt starts near 46.5 s, still inside the limit, and its
                        // timeout gives error 20100.
                        count++;
                        if (count > RequestRetryMax)
                        {
                            SmartphoneDirect.SD_OnRaiseMeetingErrorEvent(new MeetingErrorEventArgs(20100, "Metting Error."));
                            return false; // token bad error
                        }
                    }
                    else
                    {
                        // Any other WebException status ends the fetch at once with error 20200.
                        SmartphoneDirect.SD_OnRaiseMeetingErrorEvent(new MeetingErrorEventArgs(20200, "Metting Error."));
                        return false; // token bad error
                    }
                }
                catch (ArgumentException)
                {
                    current = DateTime.Now;
                    PrintDebugMessage("GetInfoMeeting(): ファイル取得失敗 System.ArgumentException");
                    // DownloadStringが成功するまで、単純に繰り返し
                    continue;
                }
                current = DateTime.Now;
            }

            // A cleared flag wins over every other outcome, so a stop returns true without raising
            // an error even when nothing was fetched.
            if (IsActiveHttpConnectWorker == false)
            {
                // ユーザによる、途中の会議接続待受け停止（プロファイル編集画面での編集開始、入力必須項目が未入力）
                PrintDebugMessage("GetInfoMeeting(): ユーザによる停止");
                return true;
            }
            // Still null here means the 60 seconds ran out, which is reported as 20300; a text
            // with other than three lines is reported as 20400.
            if (lines == null)
            {
                //会議開始用ファイル取得失敗
                PrintDebugMessage("GetInfoMeeting(): 会議開始用ファイル取得失敗");
                SmartphoneDirect.SD_OnRaiseMeetingErrorEvent(new MeetingErrorEventArgs(20300, "Metting Error."));
                return false; // error
            }
            else if (lines.Length != UriMeetingLines)
            {
                // 会議開始用ファイルフォーマットエラー
                PrintDebugMessage("GetInfoMeeting(): ファイルフォーマットエラー");
                SmartphoneDirect.SD_OnRaiseMeetingErrorEvent(new MeetingErrorEventArgs(20400, "Metting Error."));
                return false; // error
            }
            else
            {
                // 会議開始用ファイル取得成功
                bool connectDisplay = true;
                string ipAddress = "";
                string port = "";

                // Only the exact text "0" on the first line turns connectDisplay on; "1", " 0" or
                // any other value turns it off.
                if ("0".Equals(lines[0]) == true)
                {
                    connectDisplay = true;
                }
                else
                {
                    connectDisplay = false;
                }
                ipAddress = lines[1];
                port = lines[2];

                // The second and third lines are passed on as received, with no check that they
                // form an address or a number.
                SmartphoneDirect.OnRaiseApInfoEvent(new ApInfoEventArgs(ipAddress, port, false, connectDisplay, true, "", LinkMode.QRCode));
            }


            return true; // success
        }

        /// <summary>
        /// 写真取込のアドレス取得
        /// </summary>
        /// <param name="ipAddr"></param>
        private static void GetInfoPhotoImport(string ipAddr)
        {
            // Photo import needs no HTTP exchange: the found ARP address is passed as the sixth
            // argument, and the IP and port arguments are left empty.
            SmartphoneDirect.OnRaiseApInfoEvent(new ApInfoEventArgs("", "", false, false, false, ipAddr, LinkMode.QRCode));
        }


        //-----------------------//
        //// Utility Function /////
        //-----------------------//

        private static string getHttpUrl(string ipAdress, string port, string uri)
        {
            string url = "";
            url += "http://" + ipAdress + ":" + port + "/" + uri;
            PrintDebugMessage("Request URL: " + url);
            return url;
        }

        /// <summary>
        /// 会議接続待受け ポーリング終了
        /// </summary>
        private static void ClientConnectWaitWorker_RunWorkerCompleted(object sender, System.EventArgs e)
        {
            // Only logs; stopping is signalled through the flag cleared at the end of DoWork, not
            // here.
            PrintDebugMessage("ClientConnectWaitWorker_RunWorkerCompleted()");
        }

        /// <summary>
        /// ARPコマンドでIPアドレスを取得
        /// </summary>
        /// <returns></returns>
        private static string GetIpAddress()
        {
            PrintDebugMessage("GetIpAddress()");
            string retIpAddr = string.Empty;
            string[] lines;

            CommandUtils.ExecuteCommand(@"arp", "-a -v -N 192.168.173.1", out lines);

            foreach (string line in lines)
            {
                // 例：197.168.173.1    アドレス  ネットワーク　インタフェース時間切れ
                string strIP = "\\s*(\\d+\\.\\d+\\.\\d+\\.\\d+)\\s+";
                string strMacAddress = "([0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2})\\s+";
                string strType = "動的";
                // The pattern needs an IPv4 address, then a hyphenated six-pair MAC, then the
                // literal "動的" type, so only dynamic entries in the Japanese-language output match
                // and static or broadcast entries are skipped.
                string strexp = strIP + strMacAddress + strType;
                Match m = Regex.Match(line, strexp);
                if (m.Success && m.Groups.Count >= 3)
                {
                    string ipAddr = m.Groups[1].Value;
                    string macAddress = m.Groups[2].Value;
                    // The first dynamic entry in 192.168.173.x is returned; when there are several
                    // such hosts, the order of the arp output decides which one is chosen.
                    if (ipAddr.Contains("192.168.173."))
                    {
                        PrintDebugMessage("動的なIP= " + ipAddr + ":" + macAddress);
                        retIpAddr = ipAddr;
                        break;
                    }
                }
            }
            // string.Empty when no line matched, which the polling loop treats as not found yet.
            return retIpAddr;
        }
    }
}
