/*
 * Static facade for the phone link features: it receives NFC packets, turns a link packet into
 * access point details, starts and ends meetings and photo imports, hosts a soft AP or joins a
 * phone's soft AP, and keeps the PC awake while some of these run. All state lives in static
 * fields shared by every caller. The NfcManager created by StartNFCRecive is the one that later
 * methods reuse, and methods that touch it either check it for null or catch the exception when it
 * is missing. Work that must outlast a call goes to BackgroundWorker instances, and outcomes reach
 * the UI through static events raised with a null sender. StartMeeting, StartPhotoImport and
 * StartSoftAp request keep-awake through StartStopStandby; EndMeeting, CancelPhotoImport,
 * EndPhotoImport and EndSoftAp release it through EndStopStandby.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Media.Imaging;


namespace DeviceControls
{
    public class SmartphoneDirect
    {
        /// <summary>
        /// SoftAPホスト用クラス
        /// </summary>
        private static SetUpSoftAP mSoftApHost = null;
        /// <summary>
        /// Non-null while this PC is joined to another device's soft AP. StartSoftApConnect treats
        /// it as an already-connected flag and sets it back to null when connecting fails.
        /// </summary>
        private static SetUpSoftAP mSoftApConnect = null;
        /// <summary>
        /// Created by StartNFCRecive and cleared by EndNFCRecive. Every other method reuses this
        /// one instance and switches its NFCMode between Receive, SendAndroidPck and SendAPInfo.
        /// </summary>
        private static NfcManager mLinkNFCManager = null;
        /// <summary>
        /// Process returned by TDLinkManager.StartTDlink in StartMeeting. EndMeeting passes it to
        /// StopTDlink, and it is still null there if no TDLink was started.
        /// </summary>
        private static Process mProcesse = null;
        /// <summary>
        /// Phone MAC address from the last link packet, or "unknown" when that packet had none.
        /// StartPhotoImport hands it to PhotoImportManager only for NFC links.
        /// </summary>
        private static string mMacAddressStr = null;

        private static System.ComponentModel.BackgroundWorker mSoftApCheckWorker = null;
        private static System.ComponentModel.BackgroundWorker mHttpClientWorker = null;
        private static System.ComponentModel.BackgroundWorker mSleepStopWorker = null;

        /// <summary>
        /// True from the moment StartStopStandby launches a keep-awake worker until EndStopStandby
        /// clears it, so repeated start calls share that worker. It is read and written without a
        /// lock.
        /// </summary>
        private static bool mSleepStopExec = false;
        /// <summary>
        /// Volatile because the keep-awake worker spins on this flag on another thread and must see
        /// the write from EndStopStandby rather than a cached value.
        /// </summary>
        private static volatile bool mSleepStopReq = false;
        /// <summary>
        /// Number of IP address polls in StartMeeting (one second apart, so about 40 seconds) and
        /// of connect attempts in StartSoftApConnect.
        /// </summary>
        private static readonly int GetIpAddressRetryCount = 40;

        /// <summary>
        /// ﾆｱｯﾁ接続に成功した時に発生するイベント
        /// </summary>
        public static event EventHandler<NfcTouchEventArgs> NfcTouchedEvent;

        public static event EventHandler<ApInfoEventArgs> ApInfoEvent;

        public static event EventHandler<PhotoImportEndEventArgs> PhotoImportEndEvent;
        public static event EventHandler<PhotoImportRecieveErrorEventArgs> PhotoImportRecieveErrorEvent;
        public static event EventHandler<SoftApErrorEventArgs> SoftApErrorEvent;
        public static event EventHandler<MeetingErrorEventArgs> MeetingErrorEvent;

        /// <summary>
        /// Flags for the Win32 SetThreadExecutionState. ORing SystemRequired and DisplayRequired
        /// with Continuous keeps both the system and the display awake until a later call with
        /// Continuous alone.
        /// </summary>
        [FlagsAttribute]
        public enum ExecutionState : uint
        {
            Null = 0x00000000,
            SystemRequired = 0x00000001,
            DisplayRequired = 0x00000002,
            // 上記2つの状態を解除し、スリープ状態になるのを許可
            Continuous = 0x80000000,
        }
        /// <summary>
        /// The API returns the previous state, or 0 on failure; SleepStopWorker_DoWork treats 0 as
        /// an error.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.I4)]
        private static extern ExecutionState SetThreadExecutionState(ExecutionState esFlags);

        /// <summary>
        /// Logging failures are swallowed, so a debug message never aborts the operation that
        /// called it.
        /// </summary>
        public static void PrintDebugMessage(string s)
        {
            try{
                logger.Debug(s);
            }catch{
            }
        }

        /// <summary>
        /// ﾆｱｯﾁｲﾍﾞﾝﾄを通知するハンドラ
        /// </summary>
        /// <param name="e"></param>
        protected static void OnRaiseNfcTouchedEvent(NfcTouchEventArgs e)
        {
            // The delegate is copied before the null check, so a handler removed on another thread
            // between the check and the call cannot cause a null invocation; the raisers below
            // follow the same pattern.
            EventHandler<NfcTouchEventArgs> handler = NfcTouchedEvent;

            if (handler != null)
            {
                // Handlers receive a null sender because the class is static.
                handler(null, e);
            }
        }
        /// <summary>
        /// アプリケーションリスト情報を通知するハンドラ
        /// </summary>
        /// <param name="e"></param>
        public static void OnRaiseApInfoEvent(ApInfoEventArgs e)
        {
            // Public, unlike the other raisers, so code outside this class can raise ApInfoEvent
            // directly.
            EventHandler<ApInfoEventArgs> handler = ApInfoEvent;

            if (handler != null)
            {
                handler(null, e);
            }
        }

        protected static void OnRaisePhotoImportEndEvent(PhotoImportEndEventArgs e)
        {
            EventHandler<PhotoImportEndEventArgs> handler = PhotoImportEndEvent;

            if (handler != null)
            {
                handler(null, e);
            }
        }

        protected static void OnRaisePhotoImportRecieveErrorEvent(PhotoImportRecieveErrorEventArgs e)
        {
            EventHandler<PhotoImportRecieveErrorEventArgs> handler = PhotoImportRecieveErrorEvent;

            if (handler != null)
            {
                handler(null, e);
            }
        }

        protected static void OnRaiseSoftApErrorEvent(SoftApErrorEventArgs e)
        {
            EventHandler<SoftApErrorEventArgs> handler = SoftApErrorEvent;

            if (handler != null)
            {
                handler(null, e);
            }
        }

        protected static void OnRaiseMeetingErrorEvent(MeetingErrorEventArgs e)
        {
            EventHandler<MeetingErrorEventArgs> handler = MeetingErrorEvent;

            if (handler != null)
            {
                handler(null, e);
            }
        }


        /// <summary>
        /// ﾆｱｯﾁ検出ﾃｽﾄ用
        /// </summary>
        public static void TestNfcTouch()
        {
        }



        #region Android連携関数
        /// <summary>
        /// Androidアプリ起動ﾆｱｯﾁﾊﾟｹｯﾄの送信を開始する
        /// </summary>
        /// <param name="appMode"></param>
        /// <returns></returns>
        public static bool StartAndroidApp(VmControls.AppMode appMode)
        {
            PrintDebugMessage("StartAndroidApp()");
            bool ret = true;
            // When StartNFCRecive has not run, mLinkNFCManager is null; the resulting exception is
            // caught and the method returns false instead of throwing.
            try
            {
                mLinkNFCManager.ChangeNFCMode(DeviceControls.NfcManager.NFCMode.SendAndroidPck);
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Androidアプリ起動ﾆｱｯﾁﾊﾟｹｯﾄの送信を終了する
        /// </summary>
        /// <returns></returns>
        public static bool EndAndroidApp()
        {
            PrintDebugMessage("EndAndroidApp()");
            bool ret = false;
            // Returns false and does nothing when no NfcManager exists; otherwise it puts the
            // manager back into Receive mode.
            if (mLinkNFCManager != null)
            {
                mLinkNFCManager.ChangeNFCMode(DeviceControls.NfcManager.NFCMode.Receive);
                ret = true;
            }
            return ret;
        }
        #endregion Android連携関数

        #region リンク解析関数
        /// <summary>
        /// ﾘﾝｸﾋﾟﾝ開始ﾊﾟｹｯﾄを受け取った時の処理
        /// </summary>
        /// <param name="NfcString"></param>
        /// <returns></returns>
        public static bool StartLinkNFC(string NfcString)
        {
            PrintDebugMessage("StartLinkNFC()");
            SoftAPRecord record = new SoftAPRecord();
            // StringLinkNFCAnalize parses the packet text into a SoftAPRecord holding the SSID,
            // key, flags and phone MAC address.
            record = SetUpSoftAP.StringLinkNFCAnalize(NfcString);

            bool IsOneTime = false;
            // OneTimeMode is an int, and only 1 means one-time, so 0 and 2 both give false.
            if (record.OneTimeMode == 1)
            {
                IsOneTime = true;
            }
            // An empty MAC is replaced by "unknown". mMacAddressStr keeps this value until the
            // next link packet overwrites it.
            if (record.MacAddress.Equals(""))
            {
                mMacAddressStr = "unknown";
            }
            else
            {
                mMacAddressStr = record.MacAddress;
            }

            // No IP address is known on an NFC link, so an empty string is sent and the mode is
            // NFC.
            SmartphoneDirect.OnRaiseApInfoEvent(new ApInfoEventArgs(record.Id, record.Key, IsOneTime, record.Master, record.Meeting, "", VmControls.LinkMode.NFC));

            // Always returns true. An exception from the parse or from an ApInfoEvent handler
            // propagates to the caller.
            return true;
        }
        #endregion リンク解析関数

        #region 会議継続関数
        /// <summary>
        /// 会議継続を開始する
        /// </summary>
        /// <param name="ssidString">SSID</param>
        /// <param name="keyString">キー</param>
        /// <param name="isTDL">TrueDriveLinkｱﾌﾟﾘを使用するかどうか</param>
        /// <param name="isBaseUnit">親機かどうか</param>
        /// <param name="isNfcStart">NFC経由で会議を開始するかどうか</param>
        /// <returns>成功結果</returns>
        /// <remarks>機能：会議継続を開始する</remarks>
        /// <history>2013/10/18 新規作成</history>
        public static bool StartMeeting(string ssidString, string keyString, bool isTDL, bool isBaseUnit,bool isNfcStart)
        {
            bool ret = true;
            PrintDebugMessage("StartMeeting()");
            // For a meeting started by an NFC touch, the current NFC message is stopped first; the
            // base-unit branch below stops it again before it switches modes.
            if (isNfcStart && (mLinkNFCManager != null))
            {
                mLinkNFCManager.StopMessage();
            }

            // The view-model state is reset before any connection work, so the UI shows a fresh
            // meeting with zero connected terminals even if the start then fails.
            VmControls.SmartphoneDirectViewModel.Instance.IsMeetingEnd = false;

            VmControls.SmartphoneDirectViewModel.Instance.ConnectComputerName = SetUpSoftAP.getComputerName();
            VmControls.SmartphoneDirectViewModel.Instance.NetwrokConnectTerminalCount = "0";

            //TDLinkアプリ起動
            if (ret){
                if (isTDL){
                    // A client waits for an IP address before it starts TDLink; a base unit skips
                    // this wait and keeps ret true.
                    if (!isBaseUnit){

                        ret = false;
                        // Polls once a second, up to GetIpAddressRetryCount times. After failed
                        // polls at i = 5, 10, ..., 35 (seven times in all) it also retries the
                        // Wi-Fi connection to ssidString. The reconnect runs after the one-second
                        // sleep, and a successful poll breaks out before reaching it.
                        for (int i = 0; i < GetIpAddressRetryCount; i++){
                            if (SetUpSoftAP.getIpAddress(false).Equals("")){
                                PrintDebugMessage("getIpAddress Retry : " + i);
                                System.Threading.Thread.Sleep(1000);
                            }
                            else{
                                ret = true;
                                // The address is queried again only for this log line.
                                PrintDebugMessage("IP Address:" + SetUpSoftAP.getIpAddress(false));
                                break;
                            }
                            if ((i != 0) && (i % 5 == 0)){
                                DeviceControls.NetshWlanConnection.ConnectAp(ssidString, keyString);
                            }
                        }
                    }
                    // False here only for a client that never got an address within the retries.
                    if (!ret)
                    {
                        PrintDebugMessage("IP Address Get Failed");
                    }

                    if (ret){
                        if (!isBaseUnit)
                        {
                            // A client waits a further 3 seconds after getting its address before
                            // it launches TDLink.
                            System.Threading.Thread.Sleep(3000);
                        }

                        // A null process means TDLink did not start. That fails the meeting, so
                        // the NFC broadcast and keep-awake below do not run.
                        mProcesse = TDLinkManager.StartTDlink(isBaseUnit);
                        if (mProcesse == null){
                            ret = false;
                            PrintDebugMessage("TDLink Start Failed");
                        }
                    }
                }
            }
            //　親機且つQRコードのみ接続モードでは、QRコードで会議を継続させるの処理を行う。
            if (ret){
                if (isBaseUnit){
                    // Only a base unit with both an SSID and a key switches NFC to broadcasting
                    // the access point details, built by getSoftApRecord and getStringSoftAp, so a
                    // phone touching the PC receives them. An empty SSID or key skips this, but
                    // the meeting still counts as started.
                    if ((!ssidString.Equals("")) && (!keyString.Equals(""))){
                        try
                        {
                            mLinkNFCManager.StopMessage();
                            //Nfc起動開始
                            mLinkNFCManager.ChangeNFCMode(DeviceControls.NfcManager.NFCMode.SendAPInfo);

                            //Nfc記録をNfcManagerに登録開始
                            DeviceControls.SoftAPRecord record = new SoftAPRecord();
                            record = DeviceControls.SetUpSoftAP.getSoftApRecord(ssidString, keyString);
                            string messageString = SetUpSoftAP.getStringSoftAp(record);
                            mLinkNFCManager.setSoftApRecord(messageString);
                        }
                        catch
                        {
                            // Any failure here, including a null mLinkNFCManager when NFC
                            // receiving was never started, is only logged; the meeting goes on
                            // without the NFC broadcast.
                            PrintDebugMessage("ChangeNFCMode(SendAPInfo)");
                        }
                    }
                }
                // Tells SetUpSoftAP's shared checker that a meeting is now active. It is set, and
                // keep-awake requested, only when the start succeeded.
                SetUpSoftAP.SoftApCheckMode = SetUpSoftAP.CheckMode.Meeting;
                StartStopStandby();
            }
            PrintDebugMessage("StartMeeting ret = " + ret);
            return ret;
        }

        /// <summary>
        /// 会議を中止する
        /// </summary>
        /// <returns>成功結果</returns>
        /// <remarks>機能：会議を中止する</remarks>
        /// <history>2013/10/18 新規作成</history>
        public static bool CancelMeeting()
        {
            PrintDebugMessage("CancelMeeting()");
            // Cancelling and ending share the same teardown; EndMeeting's result is ignored and
            // true is returned.
            EndMeeting(); 
            return true;
        }

        /// <summary>
        /// 会議を終了する
        /// </summary>
        /// <returns>成功結果</returns>
        /// <remarks>機能：会議を終了する</remarks>
        /// <history>2013/10/18 新規作成</history>
        public static bool EndMeeting()
        {
            PrintDebugMessage("EndMeeting()");
            // Stops the TDLink process from the last StartMeeting and releases keep-awake. It then
            // flags the meeting as ended for the view model and sets StopConnectClinetCheck for
            // SetUpSoftAP. No field is cleared, so a second call repeats every step.
            DeviceControls.TDLinkManager.StopTDlink(mProcesse);
            EndStopStandby();

            VmControls.SmartphoneDirectViewModel.Instance.IsMeetingEnd = true;
            SetUpSoftAP.StopConnectClinetCheck = true;
            return true;
        }
        #endregion 会議継続関数

        #region PhotoImport関数

        public static bool StartPhotoImport(VmControls.LinkMode linkMode, string ipAddress)
        {
            PrintDebugMessage("StartPhotoImport()");
            bool ret = false;
            VmControls.SmartphoneDirectViewModel.Instance.IsPhotoImportEnd = false;

            if (mLinkNFCManager != null)
            {
                mLinkNFCManager.StopMessage();
            }

            // The view model holds these counters as strings; they are reset so that a new import
            // starts from "0".
            VmControls.SmartphoneDirectViewModel.Instance.PhotoImportCount = "0";
            VmControls.SmartphoneDirectViewModel.Instance.PhotoImportMaxCount = "0";

            // An NFC link carries no IP address, so the import targets the phone by the MAC
            // address from the last link packet. Any other mode uses the given IP address. In both
            // cases the other value is set to null.
            if (linkMode == VmControls.LinkMode.NFC)
            {
                PhotoImportManager.setIpAddressString(null);
                PhotoImportManager.setMacAddressString(mMacAddressStr);
            }
            else
            {
                PhotoImportManager.setIpAddressString(ipAddress);
                PhotoImportManager.setMacAddressString(null);
            }
            // Keep-awake starts before the worker does and lasts until EndPhotoImport or
            // CancelPhotoImport releases it.
            StartStopStandby();

            //PhotoImportの終了を検出
            mHttpClientWorker = new BackgroundWorker();

            // BackgroundWorkの設定を行う
            mHttpClientWorker.WorkerSupportsCancellation = true;

            // 2. BackgroundWorkingの実行処理を記述する
            mHttpClientWorker.DoWork +=
                new DoWorkEventHandler(PhotoImportManager.mHttpClientRetryWorker_DoWork);
            // 4. BackgroundWorkerの終了時に実行する処理を記述する
            mHttpClientWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(PhotoImportManager.mHttpClientRetryWorker_RunWorkerCompleted);

            // 5. BackgroundWorkerを開始する
            mHttpClientWorker.RunWorkerAsync();

            SetUpSoftAP.SoftApCheckMode = SetUpSoftAP.CheckMode.PhoteImport;

            // Returns true once the worker is launched; the outcome of the import is not reflected
            // in this value.
            ret = true;
            return ret;
        }


        public static bool CancelPhotoImport()
        {
            // Unlike EndPhotoImport, this neither cancels the worker nor calls throwCancelRequest
            // nor sets StopConnectClinetCheck. It only releases keep-awake, clears both target
            // addresses and marks the import ended.
            PrintDebugMessage("CancelPhotoImport()");
            EndStopStandby();
            PhotoImportManager.setIpAddressString(null);
            PhotoImportManager.setMacAddressString(null);
            VmControls.SmartphoneDirectViewModel.Instance.IsPhotoImportEnd = true;

            return true;
        }

        public static bool EndPhotoImport()
        {
            PrintDebugMessage("EndPhotoImport()");
            bool ret = true;
            try
            {
                // IsBusy is checked because the worker may already have finished. CancelAsync only
                // sets CancellationPending, which the DoWork handler has to check for itself.
                if ((mHttpClientWorker != null) && mHttpClientWorker.IsBusy)
                {
                    mHttpClientWorker.CancelAsync();
                }
            }
            catch (Exception)
            {
                PrintDebugMessage("EndPhotoImport(): スレッド終了失敗");
            }
            
            // Sent whether or not a worker was still running.
            PhotoImportManager.throwCancelRequest();


            EndStopStandby();
            PhotoImportManager.setIpAddressString(null);
            PhotoImportManager.setMacAddressString(null);
            VmControls.SmartphoneDirectViewModel.Instance.IsPhotoImportEnd = true;
            
            SetUpSoftAP.StopConnectClinetCheck = true;
            return ret;
        }
        public static void SD_OnRaisePhotoImportEndEvent(PhotoImportEndEventArgs e)
        {
            // These SD_ methods let other classes raise this class's protected events. Each one
            // logs the message (and the code, where there is one) and then forwards the same args
            // instance.
            PrintDebugMessage("OnRaisePhotoImportEndEvent(): Message = " + e.Message);
            OnRaisePhotoImportEndEvent(e);
        }
        public static void SD_OnRaisePhotoImportRecieveErrorEvent(PhotoImportRecieveErrorEventArgs e)
        {
            PrintDebugMessage("OnRaisePhotoImportRecieveErrorEvent(): Code =" + e.ErrorCode  + " Message = " + e.Message);
            OnRaisePhotoImportRecieveErrorEvent(e);
        }
        public static void SD_OnRaiseMeetingErrorEvent(MeetingErrorEventArgs e)
        {
            PrintDebugMessage("OnRaiseMeetingErrorEvent(): Code =" + e.ErrorCode + " Message = " + e.Message);
            OnRaiseMeetingErrorEvent(e);
        }
        public static void SD_OnRaiseSoftApErrorEvent(SoftApErrorEventArgs e)
        {
            PrintDebugMessage("OnRaiseSoftApErrorEvent(): Code =" + e.ErrorCode + " Message = " + e.Message);
            OnRaiseSoftApErrorEvent(e);
        }

        #endregion PhotoImport関数


        #region Softap関数
        /// <summary>
        /// Softap接続開始
        /// </summary>
        /// <param name="ssidString">SSID</param>
        /// <param name="keyString">キー</param>
        /// <returns></returns>
        public static bool StartSoftAp(string ssidString, string keyString)
        {
            PrintDebugMessage("StartSoftAp()");
            bool ret = false;
            bool errflg = false;

            try {
                // An empty SSID or key returns false without creating a host. A null one throws
                // inside the try, which also returns false.
                if ((!ssidString.Equals("")) && (!keyString.Equals(""))){
                    //Softap開始
                    mSoftApHost = new SetUpSoftAP();

                    if (mSoftApHost.StartSoftApCmd(ssidString, keyString)){
                        // Waits up to 30 one-second polls for getIpAddress(true) to return a
                        // non-empty address, and stops at the first one it gets.
                        for (int i = 0; i < 30; i++){
                            if (SetUpSoftAP.getIpAddress(true).Equals("")){
                                System.Threading.Thread.Sleep(1000);
                            }
                            else{
                                ret = true;
                                break;
                            }
                        }
                        if (ret){
                            VmControls.SmartphoneDirectViewModel.Instance.ConnectComputerName = SetUpSoftAP.getComputerName();
                            VmControls.SmartphoneDirectViewModel.Instance.NetwrokConnectTerminalCount = "0";

                            // Switches the shared checker to soft AP mode and starts a
                            // terminal-count worker. A new worker replaces the field on every
                            // successful start.
                            SetUpSoftAP.SoftApCheckMode = SetUpSoftAP.CheckMode.SoftAp; 
                            mSoftApCheckWorker = new System.ComponentModel.BackgroundWorker();

                            // BackgroundWorkの設定を行う
                            mSoftApCheckWorker.WorkerSupportsCancellation = true;

                            // 2. BackgroundWorkingの実行処理を記述する
                            mSoftApCheckWorker.DoWork +=
                                new DoWorkEventHandler(SetUpSoftAP.SoftApConnetctTerminalWorker_DoWork);
                            // 4. BackgroundWorkerの終了時に実行する処理を記述する
                            mSoftApCheckWorker.RunWorkerCompleted +=
                                new RunWorkerCompletedEventHandler(SetUpSoftAP.SoftApConnetctTerminalWorker_RunWorkerCompleted);

                            // 5. BackgroundWorkerを開始する
                            mSoftApCheckWorker.RunWorkerAsync();

                        }
                        else{
                            // On this path -10 is raised first. The host is then stopped and
                            // discarded, Wi-Fi is turned off, RestartWlanAutoConfig runs, Wi-Fi is
                            // turned on again, InitWlanManager runs and the code waits 3 s. ret
                            // stays false throughout.
                            OnRaiseSoftApErrorEvent(new SoftApErrorEventArgs(-10, "start wifi restart "));
                            errflg = true;

                            PrintDebugMessage("StartSoftAp Fail: Cannot get IP Address");
                            if (mSoftApHost != null)
                            {
                                mSoftApHost.StopSoftAp();
                                mSoftApHost = null;
                            }
                            //Wifi再起動
                            QuickSetting.SetWiFi(VmControls.SetLongTimeStatus.Off);
                            SetUpSoftAP.RestartWlanAutoConfig();
                            //Wifi起動
                            QuickSetting.SetWiFi(VmControls.SetLongTimeStatus.On);
                            SetUpSoftAP.InitWlanManager();
                            System.Threading.Thread.Sleep(3000);
                        }
                    }
                    else
                    {
                        PrintDebugMessage("StartSoftAp Fail");
                        if (mSoftApHost != null)
                        {
                            mSoftApHost.StopSoftAp();
                            mSoftApHost = null;
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }catch (Exception){
                ret = false;
            }

            // errflg is checked outside the try, so -11 follows -10 even when a step of the
            // restart throws.
            if (errflg)
            {
                OnRaiseSoftApErrorEvent(new SoftApErrorEventArgs(-11, "stop wifi restart "));
                errflg = false;
            }
            
            // Keep-awake is requested only when the soft AP is running; the failure paths leave
            // standby as it was.
            if (ret)
            {
                StartStopStandby();
            }
            return ret;
        }

        /// <summary>
        /// Softap切断
        /// </summary>
        /// <returns></returns>
        public static bool EndSoftAp()
        {
            PrintDebugMessage("EndSoftAp()");
            bool ret = true;
            try
            {
                // The phone connection wait is stopped before the host. An exception from either
                // skips the rest of the try, but keep-awake is still released afterwards.
                EndClientConnectWait();
                if (mSoftApHost != null) {
                    mSoftApHost.StopSoftAp();
                    mSoftApHost = null;
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            EndStopStandby();
            return ret;
        }

        public static bool StartClientConnectWait(VmControls.AppMode mode)
        {
            return HttpConnection.StartClientConnectWait(mode);
        }

        public static bool EndClientConnectWait()
        {
            return HttpConnection.EndClientConnectWait();
        }
        #endregion Softap関数


        #region ﾆｱｯﾁ通信関係
        /// <summary>
        /// NFC通信開始
        /// </summary>
        /// <returns></returns>
        public static bool StartNFCRecive()
        {
            PrintDebugMessage("StartNFCRecive()");
            // Any earlier manager is stopped and dropped, so after each call the field holds a
            // newly created NfcManager in Receive mode.
            if (mLinkNFCManager != null)
            {
                mLinkNFCManager.StopMessage();
                mLinkNFCManager = null;
            }
            mLinkNFCManager = new NfcManager("jp.co.sharp.android.quickagent");
            //Nfc起動開始
            mLinkNFCManager.ChangeNFCMode(DeviceControls.NfcManager.NFCMode.Receive);
            return true;
        }

        /// <summary>
        /// NFC通信終了
        /// </summary>
        /// <returns></returns>
        public static bool EndNFCRecive()
        {
            PrintDebugMessage("EndNFCRecive()");
            if (mLinkNFCManager != null)
            {
                mLinkNFCManager.StopMessage();
                mLinkNFCManager = null;
            }
            return true;
        }

        /// <summary>
        /// ﾆｱｯﾁ受信時に実行するﾒｿｯﾄﾞ
        /// </summary>
        /// <param name="nfcInfo">SSIDとKEY情報</param>
        public static void NFCReveivedMessage(string nfcInfo)
        {
            // Wraps the string unchanged and raises NfcTouchedEvent synchronously on the calling
            // thread.
            NfcTouchEventArgs e = new NfcTouchEventArgs(nfcInfo);
            OnRaiseNfcTouchedEvent(e);
        }
        #endregion ﾆｱｯﾁ通信関係

        #region SoftApConnect関係
        /// <summary>
        /// SoftApに接続
        /// </summary>
        /// <returns>成功</returns>
        /// <history>2013/12/09 新規作成</history>
        public static bool StartSoftApConnect(string ssidString, string keyString)
        {
            PrintDebugMessage("StartSoftApConnect()");
            bool ret = false;
            try
            {
                // While mSoftApConnect is set, a second call returns true without connecting
                // again.
                if (mSoftApConnect == null)
                { 
                    mSoftApConnect = new SetUpSoftAP();
                    
                    // Each attempt refreshes the wireless status, waits 0.9 s and tries ConnectAp;
                    // after a failed attempt it waits another 0.1 s. That makes 40 attempts take
                    // at least about 40 s.
                    for (int i = 0; i < GetIpAddressRetryCount; i++)
                    {
                        mSoftApConnect.UpdateWirelessStatus();
                        System.Threading.Thread.Sleep(900);
                        ret = DeviceControls.NetshWlanConnection.ConnectAp(ssidString, keyString);
                        if (ret)
                        {
                            break;
                        }
                        PrintDebugMessage("StartConnectSoftAp Retry:" + i);
                        System.Threading.Thread.Sleep(100);
                    }
                }
                else
                {
                    PrintDebugMessage("StartSoftApConnect():Allready called ");
                    ret = true;
                }

            }catch(Exception ex){
                PrintDebugMessage("StartSoftApConnect() Exception: " + ex.GetType().FullName);
            }
            // The instance is cleared on failure, including after an exception, so the next call
            // starts from scratch.
            if (!ret)
            {
                mSoftApConnect = null;
                PrintDebugMessage("StartSoftApConnect() ret = false");
            }
            return ret;
        }
        
        /// <summary>
        /// SoftApから切断
        /// </summary>
        /// <returns>成功</returns>
        /// <history>2013/12/09 新規作成</history>
        public static bool EndSoftApConnect()
        {
            PrintDebugMessage("EndSoftApConnect()");
            try{
                // Always returns true. If StopConnectSoftAp throws, the field stays set, and
                // StartSoftApConnect then keeps reporting that it was already called.
                if(mSoftApConnect != null){
                    mSoftApConnect.StopConnectSoftAp();
                    mSoftApConnect = null;
                }
            }catch(Exception){
                PrintDebugMessage("EndSoftApConnect() Exception");
            }
            return true;
        }
        #endregion SoftApConnect関係

        #region  Windows制御

        public static void StartStopStandby()
        {

            try{
                // Calls made while a worker is active do nothing, so start and end calls do not
                // nest: the first EndStopStandby lets the PC sleep even while another session is
                // still running.
                if(!mSleepStopExec){
                    mSleepStopExec = true;
                    // Reset here, before the worker starts, so a stop request left from an earlier
                    // session does not end this one, and an end that comes before the worker runs
                    // is not lost.
                    mSleepStopReq = false;

                    // SetThreadExecutionState applies to the thread that calls it, so keep-awake
                    // lasts only as long as this worker's thread keeps looping in DoWork.
                    mSleepStopWorker = new System.ComponentModel.BackgroundWorker();

                    // BackgroundWorkの設定を行う
                    mSleepStopWorker.WorkerSupportsCancellation = true;

                    // 2. BackgroundWorkingの実行処理を記述する
                    mSleepStopWorker.DoWork +=
                        new DoWorkEventHandler(SleepStopWorker_DoWork);

                    // 4. BackgroundWorkerの終了時に実行する処理を記述する
                    mSleepStopWorker.RunWorkerCompleted +=
                        new RunWorkerCompletedEventHandler(SleepStopWorker_RunWorkerCompleted);

                    // 5. BackgroundWorkerを開始する
                    mSleepStopWorker.RunWorkerAsync();
                }
            }
            catch
            {
                PrintDebugMessage("StartStopStandby() Exception");
            }
        }
        public static void EndStopStandby()
        {
            try
            {
                mSleepStopReq = true;
                // The worker is not joined; this 100 ms pause is the only wait before the flag is
                // cleared and control returns.
                System.Threading.Thread.Sleep(100);
                // Cleared without waiting for the worker to finish; a StartStopStandby right after
                // resets mSleepStopReq, so a worker that has not seen the flag by then runs on
                // until the next end.
                mSleepStopExec = false;
            }
            catch
            {
                PrintDebugMessage("EndStopStandby() Exception");
            }
        }
        public static void SleepStopWorker_DoWork(object sender, EventArgs e)
        {
            try
            {
                // Continuous makes the requirement hold until it is changed. A return of 0 means
                // the call failed; the exception is caught below and only logged, and the worker
                // then ends without keeping the PC awake.
                if (SetThreadExecutionState(ExecutionState.SystemRequired | ExecutionState.DisplayRequired | ExecutionState.Continuous) == 0)
                {
                    throw new Exception("SetThreadExecutionState Failed...");
                }
                // Spins without sleeping until EndStopStandby sets mSleepStopReq; the volatile
                // read sees that write.
                do{
                }while(!mSleepStopReq);
                // Continuous alone clears the earlier requirements, so normal sleep is allowed
                // again. This call runs on the same thread that set them.
                if (SetThreadExecutionState(ExecutionState.Continuous) == 0)
                {
                    throw new Exception("SetThreadExecutionState Failed...");
                }
            }
            catch (Exception)
            {
                PrintDebugMessage("SleepStopWorker_DoWork Exception");
            }
        }

        /// <summary>
        /// SleepStopワーカースレッドが終了した時に
        /// 実行する処理を実装
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void SleepStopWorker_RunWorkerCompleted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sn1Settingsから値を取得する
        /// </summary>
        /// <param name="valName">内部名称</param>
        /// <param name="value">取得値</param>
        public static void GetValue(string valName, out string value, string defaultValue)
        {
            // Reads from the "SmartphoneDirect" section of Sn1Settings, passing defaultValue
            // through unchanged.
            Sn1Settings.Parameters.GetValue("SmartphoneDirect", valName, out value, defaultValue);
        }

        /// <summary>
        /// Sn1Settingsに値を設定する
        /// </summary>
        /// <param name="valName">内部名称</param>
        /// <param name="value">設定値</param>
        public static void SetValue(string valName, string value)
        {
            // Writes to the same section that GetValue reads.
            Sn1Settings.Parameters.SetValue("SmartphoneDirect", valName, value);
        }
        #endregion  Windows制御

        #region 共通関数
        public static BitmapSource GetQrCodeImageSource(string strSSID, string strPassKey, bool isMeeting, bool isMaster ,int size)
        {
            // The QR text combines the SSID, key and the meeting and base-unit flags. It is
            // encoded at the requested size, and the resulting bitmap is converted to a WPF
            // BitmapSource.
            string qrStr = SetUpSoftAP.getStringForQRSoftAp(strSSID, strPassKey, isMeeting, isMaster);
            QrcodeManager qManager = new QrcodeManager();
            System.Drawing.Bitmap setImage = qManager.Encode(qrStr,size,1);
            return QrcodeManager.GetBitmapSource(setImage);
        }
        #endregion 共通関数
        /// <summary>
        /// Log4net Logger
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }

    /// <summary>
    /// Softap作成の為の情報
    /// </summary>
    public class SoftAPRecord
    {
        public String Id;//SSID
        public String Key;
        public bool Master;
        /// <summary>
        /// Stored as an int; StartLinkNFC treats only the value 1 as one-time.
        /// </summary>
        public int OneTimeMode;
        public byte[] Iv;
        /// <summary>
        /// StartLinkNFC calls Equals("") on this field and stores "unknown" when it is empty.
        /// </summary>
        public String MacAddress;
        public bool Meeting;
    }
}
