/*
 * Imports media from an Android device over HTTP into dated folders under the user's Pictures,
 * Videos, Music or Documents folder. mHttpClientRetryWorker_DoWork resets the per-type folder
 * state and then repeatedly starts an inner BackgroundWorker running mHttpClientWorker_DoWork.
 * That worker finds the device's IP address in the arp table, polls the device's urilist endpoint
 * on port 8080, and downloads each listed file into a folder chosen from the registry MIME type of
 * its extension. The workers share only static fields: a non-zero RequestRetryCount asks for
 * another run, and isFinishByWindows tells throwCancelRequest whether the device already ended the
 * session. Errors and the normal end are reported through SmartphoneDirect events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;
using Sn1Settings.Common;
using log4net;


namespace DeviceControls
{
    /// <summary>
    /// All state is static, so only one import runs per process at a time. isFirstCalls and
    /// FolderPaths stay null until mHttpClientRetryWorker_DoWork allocates them with one entry per
    /// SaveFileType value, so that method must run before mHttpClientWorker_DoWork.
    /// DisconnectCheckCount is a number of polls, not a time; the other timeouts are in
    /// milliseconds.
    /// </summary>
    public class PhotoImportManager
    {
        /// <summary>
        /// 保存先フォルダ パス（ピクチャー）
        /// </summary>
        public static readonly string FolderPathPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        /// <summary>
        /// 保存先フォルダ パス（ビデオ）
        /// </summary>
        public static readonly string FolderPathVideos = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
        /// <summary>
        /// 保存先フォルダ パス（ミュージック）
        /// </summary>
        public static readonly string FolderPathMusic = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        /// <summary>
        /// 保存先フォルダ パス（その他）
        /// </summary>
        public static readonly string FolderPathDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// 保存先フォルダ名
        /// </summary>
        public static readonly string FolderNameForSave = "QuickAgent";
        /// <summary>
        /// 保存先フォルダが初回かどうか
        /// </summary>
        private static bool[] isFirstCalls;
        /// <summary>
        /// 保存先フォルダ 絶対パス
        /// </summary>
        private static string[] FolderPaths;
        /// <summary>
        /// スマホからUriリストを取得するためのURI
        /// </summary>
        private static readonly string UriUrilist = "urilist";
        /// <summary>
        /// スマホにキャンセルリクエストをまとめて送るURI
        /// </summary>
        private static readonly string UriCancel = "cancel";
        /// <summary>
        /// ターゲットとなるAndroid端末のIPアドレス
        /// </summary>
        private static String IpAddressString = null;
        /// <summary>
        /// ターゲットとなるAndroid端末のMACアドレス
        /// </summary>
        private static String MacAddressString = null;
        /// <summary>
        /// 転送に使用するポート
        /// </summary>
        private static readonly String HttpPort = "8080";
        /// <summary>
        /// HTTPクライアント用のタイムアウト時間（msec）
        /// </summary>
        private static readonly int TimeoutHttpClient = 15000;
        /// <summary>
        /// HTTPサーバ起動のための待機時間（msec）
        /// </summary>
        private static readonly int TimeoutHttpServerStart = 30000;
        /// <summary>
        /// キャンセルリクエストのタイムアウト時間（msec）
        /// </summary>
        private static readonly int TimeoutCancelRequest = 5000;
        /// <summary>
        /// キャンセルリクエストの送信要求
        /// </summary>
        private static bool isFinishByWindows = true;
        /// <summary>
        /// HTTPクライアント用ワーカースレッド
        /// </summary>
        private static BackgroundWorker mHttpClientWorker = null;
        /// <summary>
        /// リトライ数の上限回数
        /// </summary>
        private static readonly int RequestRetryMax = 3;
        /// <summary>
        /// リクエストのリトライ回数
        /// </summary>
        public static int RequestRetryCount = 0;
        /// <summary>
        /// 通信状態情報 振替フラグ用オブジェクト
        /// </summary>
        private static Mutex _statusMutex = new Mutex();
        /// <summary>
        /// 切断チェック用フラグ
        /// </summary>
        private static bool DisconnectCheckFlag = false;
        /// <summary>
        /// 切断チェック回数
        /// </summary>
        private static int DisconnectCheckCount = 16;
        /// <summary>
        /// 保存ディレクトリのタイプ
        /// </summary>
        public enum SaveFileType
        {
            /// <summary>
            /// The explicit values 0 to 3 are used as indices into the four-element isFirstCalls
            /// and FolderPaths arrays, so they must stay contiguous and start at zero.
            /// </summary>
            Picture = 0,
            Video = 1,
            Music = 2,
            Other = 3
        }
        /// <summary>
        /// PrintDebugMessage writes every trace message of this class at Debug level through this
        /// logger.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region メソッド
        /// <summary>
        /// デバッグメッセージ出力
        /// </summary>
        /// <param name="s">出力メッセージ</param>
        public static void PrintDebugMessage(String s)
        {
            logger.Debug(s);
        }
        /// <summary>
        /// ターゲットとなるAndroid端末のIPアドレスを設定する
        /// </summary>
        /// <param name="ip">ターゲットとなるAndroid端末のIPアドレス</param>
        public static void setIpAddressString(String ip)
        {
            // mHttpClientWorker_DoWork overwrites this with the address it finds in the arp table,
            // so a value set here is replaced on every successful lookup.
            IpAddressString = ip;
        }
        /// <summary>
        /// ターゲットとなるAndroid端末のMACアドレスを設定する
        /// </summary>
        /// <param name="mac">ターゲットとなるAndroid端末のMACアドレス</param>
        public static void setMacAddressString(String mac)
        {
            // GetIpAddress compares this string verbatim with arp output, so it must use the same
            // hyphenated form and letter case to match. Null or "unknown" makes the lookup accept
            // any dynamic entry in the subnet.
            MacAddressString = mac;
        }
        /// <summary>
        /// 保存先ディレクトリのパスを取得する
        /// </summary>
        /// <param name="type">
        /// 保存先ディレクトリのタイプ
        /// </param>
        /// <param name="isFirstCall">
        /// 初回か否か
        /// </param>
        /// <returns>
        /// 保存先ディレクトリのパス（連番付き）
        /// 例：pictures\yyyymmdd(2)
        /// </returns>
        public static String GetPathForSave(SaveFileType type, Boolean isFirstCall)
        {
            // The base is <special folder>\QuickAgent\ and today's folder is yyyyMMdd. If today's
            // folder is missing, it is created and returned whatever isFirstCall is. If it exists
            // with no numbered siblings, a first call creates and returns yyyyMMdd(2), and a later
            // call returns yyyyMMdd itself. Otherwise the numbered siblings decide the result, as
            // traced below. A first call therefore opens a fresh folder for a new session, while
            // later calls reuse an existing one.
            String pathForSave = "";
            String folderPathBase = "";

            // 端末のホームフォルダ内の保存先フォルダの絶対パスを決定
            switch (type)
            {
                case SaveFileType.Picture:
                    folderPathBase += FolderPathPictures;
                    break;
                case SaveFileType.Video:
                    folderPathBase += FolderPathVideos;
                    break;
                case SaveFileType.Music:
                    folderPathBase += FolderPathMusic;
                    break;
                case SaveFileType.Other:
                    folderPathBase += FolderPathDocuments;
                    break;
                // Any value outside the enum is saved to Documents, the same as Other.
                default:
                    folderPathBase += FolderPathDocuments;
                    break;
            }

            // 保存先フォルダの設定
            folderPathBase = folderPathBase + @"\" + FolderNameForSave + @"\";

            // 今日の日付（yyyymmdd）
            string today = DateTime.Today.ToString("yyyyMMdd");

            // folderPathBase ends in a backslash, so appending the date gives a path such as
            // ...\Pictures\QuickAgent\yyyyMMdd.
            if (Directory.Exists(folderPathBase + today))
            {
                // 今日の日付のフォルダが存在する場合

                // yyyymmdd(*) を取得
                string[] directorys = Directory.GetDirectories(folderPathBase, today + "(*)", SearchOption.TopDirectoryOnly);
                // The pattern matches only direct children named today's date followed by a
                // bracketed suffix. The plain yyyyMMdd folder itself does not match.
                if (directorys == null || directorys.Length == 0)
                {
                    // 今日の日付(yyyymmdd)ではじまるフォルダ名が、yyyymmdd しか存在しない場合
                    if (isFirstCall)
                    {
                        // yyyymmdd(2) フォルダを作成
                        Directory.CreateDirectory(folderPathBase + today + "(2)");
                        pathForSave = folderPathBase + today + "(2)";
                    }
                    else
                    {
                        pathForSave = folderPathBase + today;
                    }
                }
                else
                {
                    // 今日の日付(yyyymmdd)ではじまるフォルダ名が yyyymmdd(n1), yyyymmdd(n2), yyyymmdd(n3) … の場合
                    Array.Sort(directorys, new FileNameComparer(true));
                    // The first entry, in the comparer's order, whose bracketed text parses as an
                    // integer decides the result. For example, if that entry is yyyyMMdd(3), a
                    // first call creates and returns yyyyMMdd(4), and a later call returns the
                    // full path of yyyyMMdd(3) as GetDirectories gave it.
                    for (int i = 0; i < directorys.Length; i++)
                    {
                        // Removing the prefix and every ')' leaves the bracketed text.
                        // yyyyMMdd(12) gives "12", which parses; yyyyMMdd(x) gives "x", which does
                        // not.
                        string folderName = directorys[i].Replace(folderPathBase + today + "(", "").Replace(")", "");
                        int number;
                        if (Int32.TryParse(folderName, out number))
                        {
                            // 数値に変換できた場合
                            if (isFirstCall)
                            {
                                // yyyymmdd(number + 1) フォルダを作成
                                Directory.CreateDirectory(folderPathBase + today + "(" + (number + 1) + ")");
                                pathForSave = folderPathBase + today + "(" + (number + 1) + ")";
                                break;
                            }
                            else
                            {
                                pathForSave = directorys[i];
                                break;
                            }
                        }
                        else
                        {
                            // 数値に変換できない場合
                            if (i + 1 == directorys.Length)
                            {
                                // ソートしたディレクトリ名リストの最後のフォルダの番号を取得したら作成したことにする
                                if (isFirstCall)
                                {
                                    // yyyymmdd(2) フォルダを作成
                                    Directory.CreateDirectory(folderPathBase + today + "(2)");
                                    pathForSave = folderPathBase + today + "(2)";
                                    break;
                                }
                                else
                                {
                                    pathForSave = folderPathBase + today;
                                    break;
                                }
                            }
                            // Entries that do not parse are passed over. If none parses, the last
                            // one produces the same result as when no numbered folder exists: (2)
                            // on a first call, yyyyMMdd otherwise.
                            continue;
                        }
                    }
                }
            }
            else
            {
                // 今日の日付のフォルダが存在しない場合
                Directory.CreateDirectory(folderPathBase + today);
                // This branch always creates the date folder, so the returned path exists even for
                // a later call.
                pathForSave = folderPathBase + today;
            }

            // The returned path has no trailing backslash; the download code adds one before the
            // file name.
            return pathForSave;
        }
        /// <summary>
        /// 拡張子に対して保存先フォルダのタイプを取得する
        /// </summary>
        /// <param name="extension">拡張子</param>
        /// <returns>保存先フォルダのタイプ</returns>
        public static SaveFileType GetSaveFileType(String extension)
        {
            // ファイルの拡張子から保存先フォルダを決定
            SaveFileType saveFileType = SaveFileType.Other;
            // The extension is used as a registry key name, so it needs its leading dot, as
            // Path.GetExtension returns it.
            String mimeType = GetMimeTypeByExtension(extension);
            String[] splitedMimeType = mimeType.Split('/');
            // Only the text before the first '/' matters. image/png gives Picture and audio/mpeg
            // gives Music. The fallback application/octet-stream gives Other.
            switch (splitedMimeType[0])
            {
                case "image":
                    saveFileType = SaveFileType.Picture;
                    break;
                case "video":
                    saveFileType = SaveFileType.Video;
                    break;
                case "audio":
                    saveFileType = SaveFileType.Music;
                    break;
                default:
                    saveFileType = SaveFileType.Other;
                    break;
            }
            return saveFileType;
        }
        /// <summary>
        /// 拡張子に対するMineタイプを取得する
        /// </summary>
        /// <param name="extension">拡張子</param>
        /// <returns>Mineタイプ</returns>
        private static String GetMimeTypeByExtension(String extension)
        {
            String mimeType;
            // Reads the Content Type value of HKEY_CLASSES_ROOT\<extension>. A missing key or
            // value yields application/octet-stream, so an unregistered extension is saved as
            // Other.
            RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(extension);
            if (regKey == null)
            {
                mimeType = "application/octet-stream";
            }
            else
            {
                object value = regKey.GetValue("Content Type");
                if (value == null)
                {
                    mimeType = "application/octet-stream";
                }
                else
                {
                    mimeType = (String)value;
                }
            }

            return mimeType;
        }
        /// <summary>
        /// ターゲットとなるAndroidデバイスのIPアドレスを取得する
        /// </summary>
        /// <returns>ターゲットとなるAndroidデバイスのIPアドレス</returns>
        private static String getAndroidServerIPAddress()
        {
            return IpAddressString;
        }
        /// <summary>
        /// HTTPアクセス用URLを取得する
        /// </summary>
        /// <param name="ipAdress">ターゲットとなるAndroidデバイスのIPアドレス</param>
        /// <param name="port">転送に使用するポート</param>
        /// <param name="uri">リクエスト先のURI</param>
        /// <returns>HTTPアクセス用URL</returns>
        private static String getHttpUrl(String ipAdress, String port, String uri)
        {
            String targetAddress = "";
            targetAddress = targetAddress + "http://" + ipAdress + ":" + port + "/" + uri;
            PrintDebugMessage("Request URL: " + targetAddress);
            return targetAddress;
        }
        /// <summary>
        /// Win10機能サポート（MACアドレスからのIPアドレス取得）
        /// </summary>
        /// <param name="macAddress">対象となるAndroid端末のMACアドレス</param>
        /// <returns>対象となるAndroid端末のIPアドレス</returns>
        private static String GetIpAddress(String macAddress)
        {
            // When isFindMac is false no MAC is known, so the first dynamic entry in the subnet is
            // accepted whatever its MAC.
            bool isFindMac = true;

            if (macAddress == null || "unknown".Equals(macAddress))
            {
                isFindMac = false;
            }

            String[] returnValues;
            // Lists the arp cache, in verbose form, for the interface 192.168.173.1. Each output
            // line is then parsed.
            CommandUtils.ExecuteCommand("arp", "-a -v -N 192.168.173.1", out returnValues);

            foreach (String returnValue in returnValues)
            {
                // A line matches only if it has an IPv4 address, a six-group hyphenated MAC, and
                // the entry type text 動的. Static entries, and lines with any other type text, are
                // ignored.
                Match match = Regex.Match(returnValue, @"\s*(\d+\.\d+\.\d+\.\d+)\s+([0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2}-[0-9a-zA-Z]{2})\s+動的");
                if (match.Success && match.Groups.Count >= 3)
                {
                    String ip = match.Groups[1].Value;
                    String mac = match.Groups[2].Value;
                    // Contains is a substring test, so the address only has to include
                    // 192.168.173. somewhere. The first qualifying line in output order wins.
                    if (ip.Contains("192.168.173."))
                    {
                        PrintDebugMessage("動的なIP= " + ip + ":" + mac);
                        if (!isFindMac)
                        {
                            return ip;
                        }
                        else if (mac.Equals(macAddress))
                        {
                            return ip;
                        }
                    }
                }
            }

            // Null means no entry matched. mHttpClientWorker_DoWork treats it as not yet connected
            // and tries again a second later.
            return null;
        }
        /// <summary>
        /// メディア取込ワーカースレッドを開始する
        /// </summary>
        /// <param name="sender">WorkerマネージャのBackGroundWorkerオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public static void mHttpClientWorker_DoWork(object sender, EventArgs e)
        {
            // Runs one import session on a worker thread. It resolves the device IP, then keeps
            // fetching the URI list and acting on its first line. It stops when the device answers
            // finish, an error event is raised, or cancellation is requested. Results reach
            // callers only through events and RequestRetryCount.
            PrintDebugMessage("mHttpClientWorker_DoWork()");

            BackgroundWorker bw = sender as BackgroundWorker;
            WebClientAddTimeout webclient = null;

            bool continueImport = true;
            // Reset on every run, so throwCancelRequest sends a cancel unless this run receives
            // finish from the device.
            isFinishByWindows = true;

            // The mutex is held for the whole session and released in the finally block on this
            // same thread, as Mutex ownership requires. A second concurrent run blocks here until
            // the first ends.
            _statusMutex.WaitOne();
            try
            {

            /* 入力：ターゲットとなるAndroid端末のMACアドレスを入手していないといけない */
            /* 処理：MACアドレスからAndroid端末のIPアドレスを入手する */
            PrintDebugMessage("----------IPアドレス取得中---------");
            // Up to 60 lookups are made one second apart, with 59 sleeps, about a minute in all.
            // The 60th failure raises 10201 and clears RequestRetryCount, so the retry worker
            // starts no further run.
            int timeoutSec = 60;    // 60秒以上になった場合は、おそらくUSBテザリングもONになっていない
            for (int i = 0; i < timeoutSec; i++)
            {
                string targetIpAddr = GetIpAddress(MacAddressString);
                if (targetIpAddr != null)
                {
                    setIpAddressString(targetIpAddr);    // ターゲットIPアドレス更新
                    PrintDebugMessage("IPアドレス: " + getAndroidServerIPAddress());    // 認識したターゲットIPアドレス
                    PrintDebugMessage("----------IPアドレス取得完了---------");
                    break;
                }

                if (i + 1 >= timeoutSec)
                {
                    PrintDebugMessage("IPアドレス取得失敗（タイムアウト）");
                    SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(10201, "Wi-Fi通信エラー"));
                    RequestRetryCount = 0;
                    continueImport = false;
                    break;
                }

                Thread.Sleep(1000);
                // Cancellation is checked only after the sleep, so a cancel can take up to a
                // second to take effect here.
                if (bw.CancellationPending)
                {
                    continueImport = false;
                    break;
                }
            }

            // Each pass fetches a fresh list. After a urilist batch is downloaded the loop comes
            // back here and asks again, so the device decides when the session ends by answering
            // finish.
            while (continueImport && !bw.CancellationPending)
            {
                /* URIリストの取得 */
                String[] urilistArray = null;
                PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト取得開始");
                // The progress counters are reset to "0" before every list request, so the UI
                // shows counts for the current batch only.
                VmControls.SmartphoneDirectViewModel.Instance.PhotoImportCount = "0";
                VmControls.SmartphoneDirectViewModel.Instance.PhotoImportMaxCount = "0";
                // Androidサーバアプリ起動検知実行
                DateTime timeStart = DateTime.Now;
                DateTime timeCurrent = DateTime.Now;
                // Polls for up to TimeoutHttpServerStart (30 s), sleeping one second before each
                // attempt, while the device's web server comes up.
                while ((timeCurrent - timeStart).TotalSeconds < (TimeoutHttpServerStart / 1000.0f))
                {
                    if (bw.CancellationPending)
                    {
                        continueImport = false;
                        RequestRetryCount = 0;
                        break;
                    }

                    Thread.Sleep(1000);

                    try
                    {
                        timeCurrent = DateTime.Now;
                        PrintDebugMessage("Androd側のWEBサーバ起動のための待機時間(秒): " + (timeCurrent - timeStart).TotalSeconds);
                        // Each attempt uses a new client with the 15000 ms timeout. A null Proxy
                        // sends the request straight to the device.
                        webclient = new WebClientAddTimeout(TimeoutHttpClient);
                        webclient.Proxy = null;
                        webclient.Encoding = Encoding.UTF8;
                        String targetIpAddr = getAndroidServerIPAddress();    // URIリスト取得のためのターゲットIPアドレス取得
                        // When no IP is known, no request is made and the list reads "default",
                        // which the dispatch below treats as "ask again".
                        String urilist = "default";
                        if (targetIpAddr != null)
                        {
                            urilist = webclient.DownloadString(getHttpUrl(targetIpAddr, HttpPort, UriUrilist));    // HTTPクライアントでURIリスト取得
                        }
                        webclient.Dispose();
                        PrintDebugMessage("URIリスト  ---ここから---");
                        PrintDebugMessage(urilist);
                        PrintDebugMessage("URIリスト  ---ここまで---");
                        // RemoveEmptyEntries drops blank lines. Split never returns null, so any
                        // successful download ends the polling here, even when the array is empty.
                        urilistArray = urilist.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト取得完了");
                        if (urilistArray != null)
                        {
                            break;
                        }
                    }
                    catch (WebException ex)
                    {
                        timeCurrent = DateTime.Now;
                        PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト取得失敗 ErrorStatus=" + ex.Status);
                        // Within the 30 s window, a refused connection is taken to mean the server
                        // is not up yet, and polling continues. After the window, it is handled
                        // like any other failure.
                        if (ex.Status == WebExceptionStatus.ConnectFailure && (timeCurrent - timeStart).TotalSeconds < (TimeoutHttpServerStart / 1000.0f))
                        {
                            timeCurrent = DateTime.Now;
                            continue;
                        }
                        if (ex.Status == WebExceptionStatus.ProtocolError)
                        {
                            var response = (HttpWebResponse)ex.Response;
                            PrintDebugMessage("URI = " + response.ResponseUri);
                        }
                        // A timeout leaves RequestRetryCount non-zero, which makes
                        // mHttpClientRetryWorker_DoWork start this method again. The error event
                        // is raised on the fourth consecutive timeout, when the count exceeds
                        // RequestRetryMax (3), and the count is then reset so the retries stop.
                        if (ex.Status == WebExceptionStatus.Timeout)
                        {
                            RequestRetryCount++;
                            if (RequestRetryCount > RequestRetryMax)
                            {   // リトライ回数上限の場合
                                SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(10202, "Wi-Fi通信エラー"));
                                RequestRetryCount = 0;
                            }
                        }
                        else
                        {
                            // Any other status, or a refused connection after the window, is
                            // reported at once. The retry count is cleared so the retry worker
                            // stops.
                            SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(10202, "Wi-Fi通信エラー"));
                            RequestRetryCount = 0;
                        }
                        // Every path that reaches here ends this run. Whether another run follows
                        // depends only on RequestRetryCount.
                        continueImport = false;
                        break;
                    }
                    catch (ArgumentException)
                    {
                        // An ArgumentException is only logged, and polling continues until the
                        // window ends.
                        PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト取得失敗 System.ArgumentException");
                    }
                    finally
                    {
                        if (webclient != null)
                        {
                            webclient.Dispose();
                        }
                    }

                    timeCurrent = DateTime.Now;
                }
                if (!continueImport)
                {
                    break;
                }
                // Timeout counting restarts whenever polling ends without a timeout error.
                RequestRetryCount = 0;
                // This branch is also reached when the 30 s window passes with no successful
                // response, since urilistArray is still null. A response made only of blank lines
                // gives the same 20201 error.
                if (urilistArray == null || urilistArray.Length < 1)
                {
                    PrintDebugMessage("mHttpClientWorker_DoWork(): URIリストが空なので異常終了");
                    SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(20201, "予期せぬエラー"));
                    continueImport = false;
                    break;
                }
                else
                {
                    /* URIリストの解析 => 取得するファイル毎に保存ファイルパスを決定し、複数回の転送を実行する。完了得られ次第抜ける */
                    PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト解析");
                    String firstLine = urilistArray[0];
                    // The first line is a command. urilist means file paths follow; finish ends
                    // the session; timeout and default mean ask again. Anything else is an error.
                    if ("urilist".Equals(firstLine))
                    {
                        PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト = urilist");
                        // 1行目がurilistの場合
                        List<string> conetnts = new List<string>();
                        // The lines after the first are file paths. Their count is shown in the UI
                        // as the maximum.
                        for (int i = 1; i < urilistArray.Length; i++)
                        {
                            conetnts.Add(urilistArray[i]);
                            PrintDebugMessage("contents " + i + " : " + urilistArray[i]);
                        }
                        VmControls.SmartphoneDirectViewModel.Instance.PhotoImportMaxCount = conetnts.Count.ToString();
                        try
                        {
                            for (int i = 0; i < conetnts.Count; i++)
                            {
                                if (bw.CancellationPending || !continueImport)
                                {
                                    continueImport = false;
                                    break;
                                }

                                // The displayed count also advances for entries that are skipped
                                // below for lacking an extension.
                                VmControls.SmartphoneDirectViewModel.Instance.PhotoImportCount = (i + 1).ToString();

                                String fileNameForSave = "";
                                String extensionForSave = "";
                                String savePath = "";
                                // The file name is the text after the last '/', then after any
                                // last '\'. The extension comes from the whole entry: a/b/c.JPG
                                // gives the name c.JPG and the extension .JPG.
                                String[] temp = conetnts[i].Split('/');
                                fileNameForSave = temp[temp.Length - 1];
                                fileNameForSave = fileNameForSave.Substring(fileNameForSave.LastIndexOf('\\') + 1);
                                extensionForSave = Path.GetExtension(conetnts[i]);
                                // Entries with no extension, or whose name is only dots and
                                // spaces, are skipped without any error.
                                if (!"".Equals(extensionForSave) && fileNameForSave.TrimEnd('.', ' ').Length > 0)
                                {
                                    /* 拡張子に対して保存先を決定 */
                                    SaveFileType saveFileType = GetSaveFileType(extensionForSave);

                                    /* 保存先ディレクトリのパスを取得する */
                                    try
                                    {
                                        // The first file of each type in a retry-worker session
                                        // gets a new folder from GetPathForSave(…, true). Later
                                        // files of that type, including those in later batches and
                                        // in restarted runs, reuse the stored path, which is
                                        // recreated if it was removed.
                                        if (isFirstCalls[(int)saveFileType])
                                        {
                                            savePath = GetPathForSave(saveFileType, true);
                                            FolderPaths[(int)saveFileType] = savePath;
                                            isFirstCalls[(int)saveFileType] = false;
                                            PrintDebugMessage("フォルダ初回作成: " + savePath);
                                        }
                                        else
                                        {
                                            savePath = FolderPaths[(int)saveFileType];
                                            if (!Directory.Exists(savePath))
                                            {
                                                Directory.CreateDirectory(savePath);
                                            }
                                            PrintDebugMessage("フォルダ 2回目以降: " + savePath);
                                        }
                                    }
                                    catch (UnauthorizedAccessException)
                                    {
                                        // Access denied while preparing the folder raises a
                                        // type-specific code, 20301 for Picture up to 20304 for
                                        // Other. The break then leaves the file loop and ends the
                                        // run.
                                        switch (saveFileType)
                                        {
                                            case SaveFileType.Picture:
                                                SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(20301, "予期せぬエラー"));
                                                PrintDebugMessage("mHttpClientWorker_DoWork(): フォルダ作成時例外で終了[Pictureフォルダ]");
                                                break;
                                            case SaveFileType.Video:
                                                SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(20302, "予期せぬエラー"));
                                                PrintDebugMessage("mHttpClientWorker_DoWork(): フォルダ作成時例外で終了[Videoフォルダ]");
                                                break;
                                            case SaveFileType.Music:
                                                SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(20303, "予期せぬエラー"));
                                                PrintDebugMessage("mHttpClientWorker_DoWork(): フォルダ作成時例外で終了[Musicフォルダ]");
                                                break;
                                            case SaveFileType.Other:
                                            default:
                                                SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(20304, "予期せぬエラー"));
                                                PrintDebugMessage("mHttpClientWorker_DoWork(): フォルダ作成時例外で終了[Otherフォルダ]");
                                                break;
                                        }
                                        continueImport = false;
                                        break;
                                    }

                                    // ファイルの転送を実行する（ .NET 標準機能）
                                    PrintDebugMessage("ファイルダウンロード開始");
                                    // The completion handler sets this flag whether the download
                                    // succeeded, failed or was cancelled. The wait loop below ends
                                    // on this flag, on the silence check, or on cancellation.
                                    bool isDownloadFileCompleted = false;
                                    webclient = new WebClientAddTimeout(TimeoutHttpClient);
                                    webclient.Proxy = null;
                                    /* ダウンロード終了イベント */
                                    webclient.DownloadFileCompleted += delegate(object s, System.ComponentModel.AsyncCompletedEventArgs evt)
                                    {
                                        if (evt.Error != null)
                                        {
                                            PrintDebugMessage("DownloadFileCompleted(): エラー = " + evt.Error.Message);
                                        }
                                        else if (evt.Cancelled)
                                        {
                                            PrintDebugMessage("DownloadFileCompleted(): キャンセルされました。");
                                        }
                                        else
                                        {
                                            PrintDebugMessage("DownloadFileCompleted(): ダウンロードが完了しました。");
                                        }

                                        isDownloadFileCompleted = true;
                                    };

                                    int disconnectCheckCount = 0;

                                    // The progress handler sets DisconnectCheckFlag and each poll
                                    // clears it, so a true value means progress has arrived since
                                    // the last poll.
                                    DisconnectCheckFlag = false;
                                    /* ダウンロード中イベント */
                                    webclient.DownloadProgressChanged += delegate(object s, DownloadProgressChangedEventArgs evt)
                                    {
                                        DisconnectCheckFlag = true;
                                    };
                                    String targetIpAddr = getAndroidServerIPAddress();    // ファイルダウンロードのためのターゲットIPアドレス取得
                                    if (targetIpAddr != null)
                                    {
                                        // If no IP is known, no download starts. Only the silence
                                        // check below can then end the wait, with error 10203.
                                        webclient.DownloadFileAsync(new Uri(getHttpUrl(targetIpAddr, HttpPort, conetnts[i])), savePath + @"\" + fileNameForSave);    // ファイルの取得
                                    }
                                    // Polls every 300 ms. A poll without progress increments
                                    // disconnectCheckCount, and a poll with progress resets it to
                                    // zero.
                                    while (!isDownloadFileCompleted)
                                    {
                                        PrintDebugMessage("ファイルダウンロード中");

                                        // 切断チェック
                                        if (!DisconnectCheckFlag)
                                        {
                                            // With DisconnectCheckCount at 16, the abort comes on
                                            // the 18th silent poll in a row, after 17 sleeps or
                                            // about 5.1 s without progress. The download is then
                                            // cancelled, 10203 is raised and the run ends.
                                            if (disconnectCheckCount > DisconnectCheckCount)
                                            {
                                                if (webclient != null)
                                                {
                                                    webclient.CancelAsync();
                                                }

                                                SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(10203, "Wi-Fi通信エラー"));
                                                continueImport = false;
                                                break;
                                            }
                                            disconnectCheckCount++;
                                        }
                                        else
                                        {
                                            DisconnectCheckFlag = false;
                                            disconnectCheckCount = 0;
                                        }

                                        // On cancellation the download is cancelled and the wait
                                        // ends. The next check at the top of the file loop sees
                                        // CancellationPending and stops.
                                        if (bw.CancellationPending)
                                        {   // キャンセル処理
                                            PrintDebugMessage("ファイルダウンロード中にキャンセル処理（スレッド終了リクエスト）");
                                            if (webclient != null)
                                            {
                                                webclient.CancelAsync();
                                            }
                                            break;

                                        }
                                        Thread.Sleep(300);
                                    }
                                    webclient.Dispose();
                                    PrintDebugMessage("ファイルダウンロード終了");
                                    PrintDebugMessage("ファイル保存先: " + savePath + @"\" + fileNameForSave);
                                }
                            }
                        }
                        catch (WebException ex)
                        {
                            // Catches WebExceptions thrown synchronously while a download is being
                            // started. Errors during an asynchronous download arrive in the
                            // completion handler, which only logs them.
                            if (ex.Status == WebExceptionStatus.ProtocolError)
                            {
                                var response = (HttpWebResponse)ex.Response;
                                PrintDebugMessage("URI =" + response.ResponseUri);
                            }
                            PrintDebugMessage("mHttpClientWorker_DoWork(): ファイル取得中の通信エラー ErrorStatus=" + ex.Status);
                            SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(10203, "Wi-Fi通信エラー"));
                            continueImport = false;
                            break;
                        }
                        finally
                        {
                            if (webclient != null)
                            {
                                webclient.Dispose();
                            }
                        }
                        /* ループ終了 */
                    }
                    else if ("finish".Equals(firstLine))
                    {
                        PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト = finish");
                        /* 正常終了の場合 */
                        // メインスレッド syncContextで呼び出し → 「写真の取込」の終了ウィンドウを表示して、終了した旨のログを表示する。
                        isFinishByWindows = false;
                        // isFinishByWindows is cleared first, so a later throwCancelRequest does
                        // not send a cancel to a device that ended the session itself.
                        SmartphoneDirect.SD_OnRaisePhotoImportEndEvent(new PhotoImportEndEventArgs("「写真の取込」を終了します。"));
                        continueImport = false;
                        break;
                    }
                    else if ("timeout".Equals(firstLine))
                    {
                        /* スレッドループを継続する場合 */
                        PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト = timeout");
                        // Both timeout and default return to the top of the outer loop and request
                        // the list again.
                        continue;
                    }
                    else if ("default".Equals(firstLine))
                    {
                        /* スレッドループを継続する場合 */
                        continue;
                    }
                    else
                    {   // それ以外
                        PrintDebugMessage("mHttpClientWorker_DoWork(): URIリスト = UnKnown...");
                        // An unrecognised first line raises 20202 and ends the run.
                        SmartphoneDirect.SD_OnRaisePhotoImportRecieveErrorEvent(new PhotoImportRecieveErrorEventArgs(20202, "予期せぬエラー"));
                        continueImport = false;
                        break;
                    }
                }
            }

            }
            finally
            {
                _statusMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// メディア取込ワーカースレッドを終了した時の処理
        /// </summary>
        /// <param name="sender">Workerマネージャとの連携オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        public static void mHttpClientWorker_RunWorkerCompleted(object sender, EventArgs e)
        {
            // Only logs. The retry worker learns that a run has ended by polling IsBusy, not
            // through this handler.
            PrintDebugMessage("mHttpClientWorker_RunWorkerCompleted(): HTTPクライアント用スレッド終了");
           
        }
        /// <summary>
        /// メディア取込リトライワーカースレッドを開始する
        /// </summary>
        /// <param name="sender">WorkerマネージャのBackGroundWorkerオブジェクト</param>
        /// <param name="e">イベント引数</param>
        public static void mHttpClientRetryWorker_DoWork(object sender, EventArgs e)
        {
            // Supervises the import. It resets per-session state, then runs
            // mHttpClientWorker_DoWork on a fresh BackgroundWorker and waits for it, repeating
            // while RequestRetryCount is non-zero. Three list timeouts in a row leave the count at
            // 1, 2 and 3 and cause three restarts. The fourth raises 10202 and resets the count to
            // 0, so one streak of timeouts allows at most four runs.
            BackgroundWorker bw = sender as BackgroundWorker;
           
            // New arrays mean each supervised session starts new dated folders on its first file
            // of each type, while restarts within the session reuse them.
            isFirstCalls = new bool[] { true, true, true, true };
            FolderPaths = new String[] { "", "", "", "" };
            bool isCancelEvent = false;

            PrintDebugMessage("mHttpClientRetryWorker_DoWork(): HTTPクライアント用リトライスレッド開始");
            RequestRetryCount = 0;

            do
            {
                mHttpClientWorker = new BackgroundWorker();    // HTTPクライアント スレッド
                mHttpClientWorker.WorkerSupportsCancellation = true;
                mHttpClientWorker.DoWork += new DoWorkEventHandler(mHttpClientWorker_DoWork);
                mHttpClientWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mHttpClientWorker_RunWorkerCompleted);
                mHttpClientWorker.RunWorkerAsync();

                // Checks for outer cancellation once a second while the inner worker is busy.
                while (mHttpClientWorker.IsBusy)
                {
                    if (bw.CancellationPending)
                    {   // コントロールからのキャンセル指示の場合
                        if (!mHttpClientWorker.IsBusy)
                            break;

                        // The inner worker is only asked to cancel. This method returns without
                        // waiting, so the inner run may still be finishing and holding the mutex.
                        mHttpClientWorker.CancelAsync();
                        RequestRetryCount = 0;
                        isCancelEvent = true;
                        break;
                    }
                    Thread.Sleep(1000);
                }
                if (isCancelEvent)
                {
                    // A cancel returns at once and skips the retry check.
                    return;
                }
                PrintDebugMessage("RequestRetryCount:" + RequestRetryCount);
            } while (RequestRetryCount != 0);
        }
        /// <summary>
        /// メディア取込リトライワーカースレッドが終了時の処理
        /// </summary>
        /// <param name="sender">Workerマネージャとの連携オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        public static void mHttpClientRetryWorker_RunWorkerCompleted(object sender, EventArgs e)
        {
            PrintDebugMessage("mHttpClientRetryWorker_DoWork(): HTTPクライアント用リトライスレッド終了");
            // Marks the import as ended in the view model once the whole retry loop has finished,
            // not after each single run.
            VmControls.SmartphoneDirectViewModel.Instance.IsPhotoImportEnd = true;
        }
        /// <summary>
        /// キャンセル送信リクエスト
        /// </summary>
        /// <returns>リクエスト送信結果</returns>
        public static bool throwCancelRequest()
        {
            // Sends GET /cancel to the device only when the last run did not end with finish from
            // the device and an IP is known. Otherwise it returns true without sending anything.
            PrintDebugMessage("throwCancelRequest()");
            WebClientAddTimeout webclient = null;
            bool isCancelRequestSuccess = true;
            try
            {
                if (isFinishByWindows)
                {
                    String targetIpAddr = getAndroidServerIPAddress();    // キャンセルリクエスト送信のためのターゲットIPアドレス取得
                    if (targetIpAddr != null)
                    {
                        bool isCancelRequestCompleted = false;
                        DateTime startDt = DateTime.Now;
                        DateTime endDt = startDt;
                        // The client timeout and the polling limit below both use
                        // TimeoutCancelRequest, 5000 ms.
                        webclient = new WebClientAddTimeout(TimeoutCancelRequest);
                        webclient.Proxy = null;
                        webclient.DownloadStringCompleted += delegate(object s, DownloadStringCompletedEventArgs evt)
                        {
                            endDt = DateTime.Now;
                            if (evt.Error != null)
                            {
                                PrintDebugMessage("DownloadStringCompleted(): エラー = " + evt.Error.Message);
                            }
                            else if (evt.Cancelled)
                            {
                                PrintDebugMessage("DownloadStringCompleted(): キャンセルされました。");
                            }
                            else
                            {
                                PrintDebugMessage("DownloadStringCompleted(): リクエストが完了しました。");
                            }
                            isCancelRequestCompleted = true;
                        };

                        /* キャンセルリクエストの送信 */
                        startDt = DateTime.Now;
                        // The request is sent asynchronously and awaited by polling every 200 ms.
                        // After 5000 ms it is cancelled and the method moves on.
                        webclient.DownloadStringAsync(new Uri(getHttpUrl(targetIpAddr, HttpPort, UriCancel)));

                        while (!isCancelRequestCompleted)
                        {
                            DateTime dt = DateTime.Now;
                            PrintDebugMessage("キャンセルリクエスト中 経過時間:" + (dt - startDt).TotalSeconds);
                            if ((dt - startDt).TotalMilliseconds > TimeoutCancelRequest)
                            {
                                PrintDebugMessage("キャンセルリクエスト タイムアウト");
                                if (webclient != null)
                                {
                                    webclient.CancelAsync();
                                }
                                break;
                            }
                            Thread.Sleep(200);
                        }
                        PrintDebugMessage("キャンセルリクエスト終了 経過時間: " + (endDt - startDt).TotalSeconds);
                        webclient.Dispose();
                    }
                }
            }
            catch (WebException ex)
            {
                // False is returned only when a WebException escapes synchronously. Errors
                // delivered to the completion handler are logged and leave the result true.
                isCancelRequestSuccess = false;
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    var response = (HttpWebResponse)ex.Response;
                    PrintDebugMessage("URI = " + response.ResponseUri);

                }
                PrintDebugMessage("throwCancelRequest(): キャンセルリクエスト失敗（失敗しても特に何もしない） ErrorStatus=" + ex.Status);
            }
            finally
            {
                if (webclient != null)
                {
                    webclient.Dispose();
                }
            }
            return isCancelRequestSuccess;
        }
        #endregion
    }
}
