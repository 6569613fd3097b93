/*
 * Keeps the main window off screen and slides it into view when other processes send registered
 * window messages; closing only hides it again. The constructor registers the message ids and
 * starts the toast machinery, and OnSourceInitialized hooks WndProc, which ignores messages until
 * RemoveWMGuard lifts the guard and replays the pending request. WndProc retries on a timer until
 * PageManager's layout controls exist and debounces repeats before showing the window through
 * RunShowAnimation. A 100 ms size observer keeps the window fitted to the primary work area. A
 * background loop waits on an AutoResetEvent to show an updater toast, and list changes, unlock
 * and resume wake it early.
 */
using DeviceControls;
using LanguageResources.Properties;
using log4net;
using Microsoft.Win32;
using Sn1Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using UiControls;
using VmControls;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;
using WinForms = System.Windows.Forms;

namespace SN1Assistant
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // ロガーの取得
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // 画面の基本サイズズ
        private static readonly Double BASE_WIDTH = 640; // 画面の幅
        private static readonly Double BASE_HEIGHT = 1600; // 画面の高さ
        private static readonly Double BASE_PORTLAIT_HEIGHT = 960; // 縦表示の時のWindowの高さ
        // Windowsメッセージ
        [DllImport("User32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern int RegisterWindowMessage(string msg);
        [DllImport("User32.dll", SetLastError = true)]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
        [DllImport("user32.dll")]
        private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
        [DllImport("User32.dll", SetLastError = true)]
        private static extern IntPtr GetForegroundWindow();
        /// <summary>
        /// Subscribes to suspend and resume events; with DEVICE_NOTIFY_CALLBACK as flags,
        /// parameters carries the callback the power manager invokes, and handle receives the
        /// registration handle.
        /// </summary>
        [DllImport("Powrprof.dll")]
        public static extern uint PowerRegisterSuspendResumeNotification(uint flags, ref _DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS parameters, ref IntPtr handle);

        // 起動終了
        public static int SMARTTEXTINPUT_STARTUPMESSAGE;
        /// <summary>
        /// The constructor fills these ids from RegisterWindowMessage, which returns the same id
        /// for the same string in every process, so other programs can send these requests to this
        /// window.
        /// </summary>
        public static int SMARTTEXTINPUT_STARTCLOSEMESSAGE;

        // 起動終了_QuickAgent
        public static int QUICKAGENT_STARTUPMESSAGE;
        public static int QUICKAGENT_ACTIVATEMESSAGE;

        /// <summary>
        /// A retry sequence gives up after 100 ticks of the 200 ms retry timer, so the layout
        /// controls get about 20 seconds to appear. MAX_RETRY_COUNTER also serves as the size
        /// observer's interval in milliseconds.
        /// </summary>
        private const int MAX_RETRY_COUNTER = 100;
        private const int RETRY_INTERVAL = 200;
        private const int WM_APP = 0x8000;
        /// <summary>
        /// Private messages in the WM_APP range (0x8100 and 0x8101) that the retry timer sends back
        /// to this window to re-run the QA or STI branch of WndProc.
        /// </summary>
        private const int WM_SMARTTEXTINPUT_RETRY = WM_APP + 0x100;
        private const int WM_QUICKAGENT_RETRY = WM_APP + 0x101;

        /// <summary>
        /// The system sends this on power events, with wParam holding a PBT_ code; WndProc forwards
        /// the code and also reacts to PBT_APMRESUMESUSPEND.
        /// </summary>
        private const int WM_POWERBROADCAST = 0x0218;
        private const int PBT_APMQUERYSUSPEND = 0;
        private const int PBT_APMQUERYSTANDBY = 1;
        private const int PBT_APMQUERYSUSPENDFAILED = 2;
        private const int PBT_APMQUERYSTANDBYFAILED = 3;
        private const int PBT_APMSUSPEND = 4;
        private const int PBT_APMSTANDBY = 5;
        private const int PBT_APMRESUMECRITICAL = 6;
        private const int PBT_APMRESUMESUSPEND = 7;
        private const int PBT_APMRESUMESTANDBY = 8;
        private const int PBT_APMBATTERYLOW = 9;
        private const int PBT_APMPOWERSTATUSCHANGE = 10;
        private const int PBT_APMOEMEVENT = 11;
        private const int PBT_APMRESUMEAUTOMATIC = 18;

        /// <summary>
        /// Flag for PowerRegisterSuspendResumeNotification saying the recipient is a callback
        /// structure rather than a window handle.
        /// </summary>
        private const int DEVICE_NOTIFY_CALLBACK = 2;

        /// <summary>
        /// Counts retry ticks. The QA and STI branches share it, and each fresh request that finds
        /// the controls missing resets it to 0.
        /// </summary>
        private int RetryCounter = 0;

        // リトライ用タイマー
        private DispatcherTimer retryTimer;

        // メッセージ種別
        private enum MessageType
        {
            QA,
            STI,
        }

        //ディスプレイの表示位置
        private int DisplayPosition = 0;

        // 起動時モード
        private bool IsHiddenStartup = false;
        // スプラッシュ必要か
        private bool IsNeedSplash = false;
        // 画面表示必要か
        private bool IsNeedShow = false;

        /// <summary>
        /// Helper window from the caller, used for the splash screen, for bringing the app to the
        /// foreground and, in RemoveWMGuard, for its DisableStoreWM call and LastReq value.
        /// </summary>
        private TaskWindow dummy;
        /// <summary>
        /// Startup argument compared with the TaskWindow.ARG_TYPE_ values to choose which request
        /// RemoveWMGuard replays.
        /// </summary>
        private int ArgType;

        //QA STI Time 計測
        private System.Diagnostics.Stopwatch QA_Watch;
        /// <summary>
        /// Debounce clocks for the QA and STI branches, created on first use; while one is null
        /// CheckMyWatch passes, so the first handled request of each kind is not refused.
        /// </summary>
        private System.Diagnostics.Stopwatch STI_Watch;

        /// <summary>
        /// Copy of PageManager.IsLandscapeLayout taken when Window_Loaded adds the landscape
        /// control.
        /// </summary>
        private bool IsScreenLandscape = false;

        //デスクトップに切りかわる判定用
        //デスクトップの時は"true"になる
        private bool IsDesktop = false;

        //WndProcメソッドでWMを受け付けるか切り替えるためのフラグ
        private bool IsWMGuard = true;

        /// <summary>
        /// Both argument paths start hidden and set IsNeedShow; only ARG_TYPE_HIDDEN also asks for
        /// a splash on the first request. Any failure in the body is only logged, and construction
        /// still completes.
        /// </summary>
        public MainWindow(int type, TaskWindow t_wnd)
        {
            try
            {
                logger.Debug("MainWindow constructor start");
                logger.Debug(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.sss"));
                // PageManager keeps this window as its MainWindow; Window_Loaded and
                // MainWindow_Unloaded read it back through PageManager.Instance.MainWindow.
                PageManager.Instance.MainWindow = this;
                DeviceControls.StartupApi.ReadDeviceStatus();
                
                dummy = t_wnd;
                ArgType = type;
                // ARG_TYPE_HIDDEN sets IsNeedSplash, so ShowSplashForHidden shows the splash on
                // the first request; any other type skips the splash.
                if (type == TaskWindow.ARG_TYPE_HIDDEN)
                {
                    // 常駐起動
                    IsHiddenStartup = true;
                    IsNeedSplash = true;
                    IsNeedShow = true;
                }
                else
                {
                    // NdclHelperから引き継がれたパラメタ
                    IsHiddenStartup = true;
                    IsNeedSplash = false;
                    IsNeedShow = true;
                }

                // Each constructed MainWindow replaces the shared lists with fresh, empty ones.
                SharedDatas.Instance.BrightnessDataList = new List<LightData>();
                SharedDatas.Instance.BacklightTimeDataList = new List<BacklightTimeData>();
                SharedDatas.Instance.NetworkProfileDataList = new List<NetworkProfileData>();
                SharedDatas.Instance.SceneDataList = new List<SceneData>();
                SharedDatas.Instance.ImageQualityDataList = new List<ImageQualityData>();
                SharedDatas.Instance.ScreenSizeDataList = new List<ScreenSizeData>();
                SharedDatas.Instance.SceneTypeDataList = new List<SceneTypeData>();
                SharedDatas.Instance.ShortcutkeyDataList = new List<ShortcutkeyData>();
                SharedDatas.Instance.ChargeAmountDataList = new List<ChargeAmountData>();
                SharedDatas.Instance.FavoriteDataList = new List<FavoriteData>();
                //ディスプレイの表示位置の初期化                    
                DisplayPosition = EnvironmentSettingModelView.Instance.DisplayPosition;

                // Runs ReadDeviceStatusOnThread on a worker thread; the constructor carries on
                // without waiting for it to finish.
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(
                    delegate (object s, DoWorkEventArgs evt)
                    {
                        StartupApi.ReadDeviceStatusOnThread();
                    });
                bw.RunWorkerAsync();

                this.WindowStyle = WindowStyle.SingleBorderWindow;
                InitializeComponent();

                // Set delegate
                PageManager.Instance.setWindowSize += SetWindowSize;
                // Together with the line above, this lets PageManager trigger resizing and hiding
                // through SetWindowSize and HideMainWindow.
                PageManager.Instance.hideMainWindow += HideMainWindow;

                // Parks the window far to the right of the screen until SetWindowSize places it.
                Left = 5000;
                Foreground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0xff, 0xff, 0xff));
                ResizeMode = System.Windows.ResizeMode.NoResize;
                WindowStyle = System.Windows.WindowStyle.None;
                SMARTTEXTINPUT_STARTUPMESSAGE = RegisterWindowMessage("SMARTTEXTINPUT STARTUPMESSAGE");
                SMARTTEXTINPUT_STARTCLOSEMESSAGE = RegisterWindowMessage("SMARTTEXTINPUT STARTCLOSEMESSAGE");
                QUICKAGENT_STARTUPMESSAGE = RegisterWindowMessage("QUICKAGENT STARTUPMESSAGE");
                QUICKAGENT_ACTIVATEMESSAGE = RegisterWindowMessage("QUICKAGENT_ACTIVATEMESSAGE");

                // Starts the toast worker, its event subscriptions and the power callback, unless
                // StartupApi.IsOceans() is true.
                PrepareToastNotification();

                // Seeds the desktop state that sizeObserverTimer_Tick compares against to detect a
                // switch to the desktop.
                IsDesktop = WinAPI.checkDisplayDesktop();

                logger.Debug(System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.sss"));
                logger.Debug("MainWindow constructor end");
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }

        /// <summary>
        /// Cancels the toast worker and sets the event, so that its WaitOne returns at once and the
        /// loop sees CancellationPending instead of sleeping out the interval.
        /// </summary>
        ~MainWindow()
        {
            if (this._toastWorker != null)
            {
                this._toastWorker.CancelAsync();
                if (this._toastEvent != null)
                {
                    this._toastEvent.Set();
                }
                this._toastWorker.Dispose();
                this._toastWorker = null;
            }
        }
        //ハンドルを追加してSystemEventsでWndprocが受け取れるように対策
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The window handle exists only from this point, so the WndProc hook is installed here
            // and not in the constructor.
            base.OnSourceInitialized(e);
            //ハンドルソースを得る
            var hwnd = new WindowInteropHelper(this);
            var hwndSource = HwndSource.FromHwnd(hwnd.Handle);

            hwndSource.AddHook(WndProc);
        }

        //起動時や再表示時のスプラッシュ表示タイミングの管理メソッド
        private void ShowSplashForHidden()
        {
            // The first request after a hidden start with a splash wanted activates the window,
            // shows the splash once and clears IsNeedSplash. Later calls only activate the window,
            // and only while ShowActivated is still false.
            if (IsHiddenStartup && IsNeedSplash)
            {
                ShowActivated = true;
                this.Activate();
                dummy.ShowSplash();
                IsNeedSplash = false;
            }
            else
            {
                if (!ShowActivated)
                {
                    ShowActivated = true;
                    this.Activate();
                }
            }
        }
        // スプラッシュ画面削除
        private void RemoveSplash()
        {
            if (dummy != null)
            {
                dummy.CloseSplash();
            }
        }

        //ガードなしで送られたWMを受け付けしないようにする
        public void RemoveWMGuard()
        {
            // The guard is cleared first because SendMessage to this window runs WndProc
            // synchronously, and WndProc would drop the replayed message while IsWMGuard is true.
            IsWMGuard = false;
            IntPtr handle = new WindowInteropHelper(this).Handle;
            // ARG_TYPE_NORMAL replays a QA activate and ARG_TYPE_STI an STI startup. Otherwise the
            // helper's LastReq decides, 1 for QA and 2 for STI, and any other value sends nothing.
            if (ArgType == TaskWindow.ARG_TYPE_NORMAL)
            {
                WinAPI.SendMessage(handle, (uint)QUICKAGENT_ACTIVATEMESSAGE, 0, 0);
            }
            else if (ArgType == TaskWindow.ARG_TYPE_STI)
            {
                WinAPI.SendMessage(handle, (uint)SMARTTEXTINPUT_STARTUPMESSAGE, 0, 0);
            }
            else
            {
                if (dummy != null)
                {
                    dummy.DisableStoreWM();
                    //再表示用メッセージ
                    if (dummy.LastReq == 1)
                    {
                        WinAPI.SendMessage(handle, (uint)QUICKAGENT_ACTIVATEMESSAGE, 0, 0);
                    }
                    else if (dummy.LastReq == 2)
                    {
                        WinAPI.SendMessage(handle, (uint)SMARTTEXTINPUT_STARTUPMESSAGE, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Accept WM only after time in REPEAT_GUARD_TIME.(500ms)
        /// </summary>
        /// <param name="type">WM type</param>
        /// <returns></returns>
        private bool CheckMyWatch(MessageType type)
        {
            // Uses a separate clock per type, so a QA request never blocks an STI one. Example: a
            // QA request at t=0 restarts QA_Watch; another at t=300 ms gets false (300 < 500), and
            // one at t=600 ms gets true.
            if (type == MessageType.QA)
            {
                if (QA_Watch != null)
                {
                    if (QA_Watch.ElapsedMilliseconds < REPEAT_GUARD_TIME)
                    {
                        return false;
                    }
                }
            }
            else if (type == MessageType.STI)
            {
                if (STI_Watch != null)
                {
                    if (STI_Watch.ElapsedMilliseconds < REPEAT_GUARD_TIME)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Called only after a request has shown or toggled the window, so refused or
        /// early-returned requests don't move the 500 ms window.
        /// </summary>
        private void RestartMyWatch(MessageType type)
        {
            if (type == MessageType.QA)
            {
                if (QA_Watch != null)
                {
                    QA_Watch.Restart();
                }
                else
                {
                    QA_Watch = new Stopwatch();
                    QA_Watch.Start();
                }
            }
            else if (type == MessageType.STI)
            {
                if (STI_Watch != null)
                {
                    STI_Watch.Restart();
                }
                else
                {
                    STI_Watch = new Stopwatch();
                    STI_Watch.Start();
                }
            }
        }

        /// <summary>
        /// Handles QA requests, STI requests and power broadcasts. Every path returns IntPtr.Zero
        /// and leaves handled false, so WPF still passes each message on to default processing.
        /// </summary>
        public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Until RemoveWMGuard runs, every message, power broadcasts included, is dropped here.
            if (IsWMGuard)
            {
                return IntPtr.Zero;
            }

            // 自分宛？
            if ((msg == QUICKAGENT_ACTIVATEMESSAGE) ||
                (msg == QUICKAGENT_STARTUPMESSAGE) ||
                (msg == WM_QUICKAGENT_RETRY))
            {
                ShowSplashForHidden();

                // On a retry tick, keep waiting while either layout control is missing. At the
                // 100th tick, stop the timer and remove the splash, which leaves the request
                // unanswered.
                if (msg == WM_QUICKAGENT_RETRY)
                {
                    if ((null == PageManager.Instance.imeAssistControl) ||
                        (null == PageManager.Instance.landscapeLayoutControl))
                    {
                        if (++RetryCounter >= MAX_RETRY_COUNTER)
                        {
                            removeRetryTimer();

                            RemoveSplash();
                        }
                        return IntPtr.Zero;
                    }
                    else
                    {
                        removeRetryTimer();
                    }
                }
                else
                {
                    // A fresh request that finds a control missing resets RetryCounter and starts
                    // the 200 ms retry timer, which sends WM_QUICKAGENT_RETRY back here.
                    if ((null == PageManager.Instance.imeAssistControl) ||
                        (null == PageManager.Instance.landscapeLayoutControl))
                    {
                        RetryCounter = 0;
                        {
                            setRetryTimer(MessageType.QA);
                        }

                        return IntPtr.Zero;
                    }
                    else
                    {
                        // Both controls already exist, so any timer left over from an earlier
                        // request is dropped.
                        removeRetryTimer();
                    }
                }

                // Reached only once both controls exist; the splash is removed before the debounce
                // check, so even a refused repeat removes it.
                RemoveSplash();

                if (CheckMyWatch(MessageType.QA) == false)
                {
                    return IntPtr.Zero;
                }

                // When checkDisplayDesktop reports false, the app is brought forward. If the
                // window is visible, the request ends there; if it is hidden, isRestartScene
                // forces the show path below.
                var isRestartScene = false;
                if (!DeviceControls.WinAPI.checkDisplayDesktop())
                {
                    SetForegroundWindow();
                    if (this.IsVisible)
                    {
                        return IntPtr.Zero;
                    }
                    else
                    {
                        isRestartScene = true;
                    }
                }

                // アニメーション中beep音対策
                if (IsRunningShowAnimation == false || isRestartScene == true)
                {
                    // The show path runs when a show is pending, the window is hidden or a restart
                    // is forced, and the sender's wParam goes to ToggleMainWindow. Otherwise
                    // STARTUP toggles the window off, while ACTIVATE with a non-zero wParam (the
                    // toast sends 1) clears sub pages and toggles it on. ACTIVATE with 0 does
                    // nothing.
                    if (IsNeedShow || this.IsVisible == false || isRestartScene == true)
                    {
                        if (isRestartScene == true && PageManager.Instance.IsImeAssistStart)
                        {
                            PageManager.Instance.RemoveAllSubPage();
                        }

                        IsNeedShow = false;
                        // Set before the show starts, so messages arriving during it are held off;
                        // ShowWindowLandscapeStart or the portrait storyboard's Completed handler
                        // clears it.
                        IsRunningShowAnimation = true;
                        PageManager.Instance.ToggleMainWindow(true, (int)wParam);
                        RunShowAnimation();

                        RestartMyWatch(MessageType.QA);
                    }
                    else
                    {
                        if (msg == QUICKAGENT_STARTUPMESSAGE)
                        {
                            PageManager.Instance.ToggleMainWindow(false, (int)wParam);
                            RestartMyWatch(MessageType.QA);
                        }
                        else if (msg == QUICKAGENT_ACTIVATEMESSAGE)
                        {
                            if ((int)wParam != 0)
                            {
                                if (PageManager.Instance.IsImeAssistStart)
                                {
                                    PageManager.Instance.RemoveAllSubPage();
                                }

                                PageManager.Instance.ToggleMainWindow(true, (int)wParam);
                                RestartMyWatch(MessageType.QA);
                            }
                        }
                    }
                }
            }
            else if ((msg == SMARTTEXTINPUT_STARTUPMESSAGE) ||
                     (msg == SMARTTEXTINPUT_STARTCLOSEMESSAGE) ||
                     (msg == WM_SMARTTEXTINPUT_RETRY))
            {
                ShowSplashForHidden();

                // Same retry scheme as the QA branch, with WM_SMARTTEXTINPUT_RETRY instead. Only
                // one retry timer exists, so a fresh request of either kind replaces a pending
                // retry of the other.
                if (msg == WM_SMARTTEXTINPUT_RETRY)
                {
                    if ((null == PageManager.Instance.imeAssistControl) ||
                        (null == PageManager.Instance.landscapeLayoutControl))
                    {
                        if (++RetryCounter >= MAX_RETRY_COUNTER)
                        {
                            removeRetryTimer();

                            RemoveSplash();
                        }
                        return IntPtr.Zero;
                    }
                    else
                    {
                        removeRetryTimer();
                    }
                }
                else
                {
                    if ((null == PageManager.Instance.imeAssistControl) ||
                        (null == PageManager.Instance.landscapeLayoutControl))
                    {
                        RetryCounter = 0;
                        {
                            setRetryTimer(MessageType.STI);
                        }

                        return IntPtr.Zero;
                    }
                    else
                    {
                        removeRetryTimer();
                    }
                }

                RemoveSplash();

                if (CheckMyWatch(MessageType.STI) == false)
                {
                    return IntPtr.Zero;
                }

                // The size watcher is stopped here. It is restarted by the show path, through
                // RunShowAnimation or the layout control, or before the early return below.
                PageManager.Instance.sizeObserverTimer.Stop();

                var isRestartScene = false;
                // Same foreground logic as the QA branch, except that the early return for a
                // visible window restarts the size observer stopped above.
                if (!DeviceControls.WinAPI.checkDisplayDesktop())
                {
                    SetForegroundWindow();
                    if (this.IsVisible)
                    {
                        PageManager.Instance.sizeObserverTimer.Start();
                        return IntPtr.Zero;
                    }
                    else
                    {
                        isRestartScene = true;
                    }
                }

                // アニメーション中beep音対策
                if (IsRunningShowAnimation == false || isRestartScene == true)
                {
                    // The show path clears sub pages if the IME assistant is running. In landscape
                    // it then makes the grid visible, starts the IME view and resets the margin
                    // directly, without RunShowAnimation.
                    if (IsNeedShow || this.IsVisible == false || isRestartScene == true)
                    {
                        IsNeedShow = false;

                        if (PageManager.Instance.IsImeAssistStart)
                        {
                            PageManager.Instance.RemoveAllSubPage();
                        }

                        if (PageManager.Instance.IsLandscapeLayout)
                        {
                            this.ContentGrid.Visibility = System.Windows.Visibility.Visible;
                            PageManager.Instance.landscapeLayoutControl.SetSceneToggleButton();
                            PageManager.Instance.landscapeLayoutControl.StartShowIme(true);
                            this.ContentGrid.Margin = new Thickness(0, 0, 0, 0);
                        }
                        else
                        {
                            PageManager.Instance.portaitLayoutUserControl.ImeAssistantStart();
                        }
                    }
                    else
                    {
                        // When the window is already shown, STARTCLOSE calls Close, which
                        // Window_Closing cancels and turns into a hide; any other STI request
                        // restarts the IME assistant in place.
                        if (msg == SMARTTEXTINPUT_STARTCLOSEMESSAGE)
                        {
                            Close();
                        }
                        else
                        {
                            if (PageManager.Instance.IsImeAssistStart)
                            {
                                PageManager.Instance.RemoveAllSubPage();
                            }

                            PageManager.Instance.landscapeLayoutControl.ImeAssistantStart();
                            PageManager.Instance.landscapeLayoutControl.SetSceneToggleButton();
                        }
                    }

                    // Restarted for every STI request that got past the animation guard, whichever
                    // inner path it took.
                    RestartMyWatch(MessageType.STI);
                }
            }

            else if (msg == WM_POWERBROADCAST)
            {
                // Passes the raw PBT_ code on; PBT_APMRESUMESUSPEND also requests the resume
                // toast, which ShowToastByResume limits to once per day.
                DeviceControls.QuickSetting.UpdatePowerStatus((int)wParam);

                //再開判定
                if ((int)wParam == PBT_APMRESUMESUSPEND)
                {
                    ShowToastByResume();
                }
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// Builds the layout once; because of the null check, later Loaded events leave the
        /// existing control alone.
        /// </summary>
        private void Window_Loaded(Object sender, RoutedEventArgs e)
        {
            try
            {
                if (null == PageManager.Instance.landscapeLayoutControl)
                {
                    // WndProc's retry loop keeps waiting until this control and imeAssistControl
                    // are both set.
                    PageManager.Instance.landscapeLayoutControl = new LandscapeLayoutControl(IsHiddenStartup);

                    //ディスプレイの表示位置の初期化
                    DisplayPosition = EnvironmentSettingModelView.Instance.DisplayPosition;

                    ContentGrid.Children.Add(PageManager.Instance.landscapeLayoutControl);

                    PageManager.Instance.IsLandscapeLayout = true;

                    IsScreenLandscape = PageManager.Instance.IsLandscapeLayout;

                    //画面の表示位置を画面外にする
                    ContentGrid.Visibility = System.Windows.Visibility.Collapsed;

                    //PageChangeViewModelの設定
                    PageChangeViewModel.Instance.MainPageVisibility = Visibility.Visible;
                    PageChangeViewModel.Instance.SubPageVisibility = Visibility.Hidden;

                    // Shifts the grid 800 units out past the window's side, to the right for
                    // DisplayPosition 0 and to the left otherwise, so the content starts out of
                    // view.
                    if (DisplayPosition == 0)
                    {
                        ContentGrid.Margin = new Thickness(800, 0, -800, 0);
                    }
                    else
                    {
                        ContentGrid.Margin = new Thickness(-800, 0, 800, 0);
                    }

                    // The size observer ticks every 100 ms. It is not started here; the show paths
                    // start it.
                    PageManager.Instance.sizeObserverTimer = new DispatcherTimer(DispatcherPriority.Normal);
                    PageManager.Instance.sizeObserverTimer.Interval = new TimeSpan(0, 0, 0, 0, MAX_RETRY_COUNTER);
                    PageManager.Instance.sizeObserverTimer.Tick += new EventHandler(sizeObserverTimer_Tick);

                    // MainWindow作成時にやりたい事
                    PageManager.Instance.RestoreHowToFlg();

                    // On a hidden start, the window is laid out while hidden, and
                    // IsRunningShowAnimation (initially true) is cleared so the first request can
                    // show it. On any other start, RunShowAnimation shows it right away.
                    if (IsHiddenStartup)
                    {
                        Hide();
                        IsRunningShowAnimation = false;
                        SetWindowSize();
                        ContentGrid.Visibility = Visibility.Hidden;

                        //起動後のレイアウトが崩れたままになるため追加
                        UpdateLayout();
                    }
                    else
                    {
                        if (!DeviceControls.WinAPI.checkDisplayDesktop())
                        {
                            var hwnd = new WindowInteropHelper(PageManager.Instance.MainWindow).Handle;
                            SetForegroundWindow();
                        }
                        ContentGrid.Visibility = System.Windows.Visibility.Visible;
                        RunShowAnimation();
                    }
                }
            }
            catch (Exception ex)
            {
                // Load failures appear in a message box; they are not logged.
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Stops the size observer during the resize. In landscape the content appears at once and
        /// ShowWindowLandscapeStart restarts the observer; in portrait the ShowWindowPortrait
        /// storyboard runs, and its Completed handler restarts it.
        /// </summary>
        private void RunShowAnimation()
        {
            PageManager.Instance.sizeObserverTimer.Stop();
            SetWindowSize();
            ContentGrid.Visibility = System.Windows.Visibility.Hidden;

            //起動後のレイアウトが崩れたままになるため追加
            this.UpdateLayout();

            if (PageManager.Instance.IsLandscapeLayout)
            {
                ContentGrid.Visibility = System.Windows.Visibility.Visible;
                ShowWindowLandscapeStart();
            }
            else
            {
                Storyboard sb = ContentGrid.FindResource("ShowWindowPortrait") as Storyboard;
                // Removing before adding keeps exactly one subscription however often the
                // storyboard runs; delegates with the same target and method compare equal, so the
                // new instance removes the old one.
                sb.Completed -= new System.EventHandler(ShowWindowPortraitStoryboard_Completed);
                sb.Completed += new System.EventHandler(ShowWindowPortraitStoryboard_Completed);
                sb.Begin();
            }
        }

        private void ShowWindowPortraitStoryboard_Completed(object sender, System.EventArgs e)
        {
            IsRunningShowAnimation = false;
            Storyboard sb = ContentGrid.FindResource("ShowWindowPortrait") as Storyboard;
            // Stopping the storyboard drops its animated value, so the margin set next is the one
            // that holds.
            sb.Stop();
            ContentGrid.Margin = new Thickness(0, 0, 0, 0);
            PageManager.Instance.sizeObserverTimer.Start();
        }

        private void ShowWindowLandscapeStart()
        {
            // Landscape needs no animation: the guard flag is cleared and the observer started at
            // once.
            IsRunningShowAnimation = false;

            ContentGrid.Margin = new Thickness(0, 0, 0, 0);
            PageManager.Instance.sizeObserverTimer.Start();

            // The 10 ms worker only defers GetSceneList. RunWorkerCompleted runs on the UI thread
            // that started the worker, so the scene list loads there after a short delay.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(
                delegate (object o, DoWorkEventArgs evt)
                {
                    System.Threading.Thread.Sleep(10);
                });
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                delegate (object o, RunWorkerCompletedEventArgs evt)
                {
                    PageManager.Instance.landscapeLayoutControl.GetSceneList();
                });
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// The work area and screen size last applied by SetWindowSize; the size observer compares
        /// the current primary screen against them.
        /// </summary>
        private Rectangle WorkAreaSize = new Rectangle();
        private Rectangle ScreenSize = new Rectangle();
        /// <summary>
        /// When false, sizeObserverTimer_Tick leaves the timer stopped after a tick.
        /// </summary>
        private bool CanSizeObserverTimerStart = true;
        /// <summary>
        /// Stops the timer while it works and restarts it at the end only if
        /// CanSizeObserverTimerStart is true. Any exception is swallowed before the restart, which
        /// leaves the timer stopped until a show path starts it again.
        /// </summary>
        private void sizeObserverTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                PageManager.Instance.sizeObserverTimer.Stop();

                // TransformFromDevice converts device pixels to WPF units; M11 is the horizontal
                // factor, for example 0.8 at 125% scaling.
                var transformFromDevice = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;
                Rectangle primaryScreenSize = WinForms.Screen.PrimaryScreen.Bounds;
                Rectangle primaryScreenWorkAreaSize = WinForms.Screen.GetWorkingArea(primaryScreenSize);
                // A change in the primary work area's position or size, or in the screen's width
                // or height, triggers a resize.
                if ((primaryScreenWorkAreaSize.Width != WorkAreaSize.Width) ||
                    (primaryScreenWorkAreaSize.Height != WorkAreaSize.Height) ||
                    (primaryScreenWorkAreaSize.Top != WorkAreaSize.Top) ||
                    (primaryScreenWorkAreaSize.Left != WorkAreaSize.Left) ||
                    (primaryScreenSize.Width != ScreenSize.Width) ||
                    (primaryScreenSize.Height != ScreenSize.Height))
                {

                    SetWindowSize();
                }
                //ディスプレイの表示位置が変更されているかチェック
                if (DisplayPosition != EnvironmentSettingModelView.Instance.DisplayPosition)
                {
                    DisplayPosition = EnvironmentSettingModelView.Instance.DisplayPosition;
                    SetWindowSize();
                }

                // Keeps the previous desktop state, so the case without an appbar resizes only on
                // a switch to the desktop.
                var isDesktop = IsDesktop;
                IsDesktop = DeviceControls.WinAPI.checkDisplayDesktop();

                // With an appbar registered, Left should match the work area's right edge for
                // DisplayPosition 0, or its left edge minus the window width otherwise, in WPF
                // units. A drift of more than 5 units re-runs SetWindowSize. Example at M11 0.8: a
                // work area with Left 0 and Width 1920 gives 1536, so Left 1530 (x = -6) resizes
                // and Left 1533 doesn't.
                if (AppBarFunctions.IsAppBarRegistered)
                {
                    if (DisplayPosition == 0)
                    {
                        Double x = this.Left - ((primaryScreenWorkAreaSize.Width + primaryScreenWorkAreaSize.Left) * transformFromDevice.M11);
                        if ((x > 5) || (x < -5))
                        {
                            SetWindowSize();
                        }
                    }
                    else
                    {
                        Double x = this.Left - ((primaryScreenWorkAreaSize.Left * transformFromDevice.M11) - this.Width);
                        if ((x > 5) || (x < -5))
                        {
                            SetWindowSize();
                        }
                    }
                }
                else
                {
                    // スイッチされた時だけ
                    if ((isDesktop == false) && (IsDesktop == true))
                    {
                        SetWindowSize();
                    }
                }

                if (CanSizeObserverTimerStart)
                {
                    PageManager.Instance.sizeObserverTimer.Start();
                }
            }
            catch (System.Exception)
            {
            }
        }

        private bool IsRunningShowAnimation = true;
        /// <summary>
        /// Places the window at the rectangle from PageManager.CalcWindowSize, sizes the layout
        /// control to fit and records the work area and screen size for the observer.
        /// </summary>
        private void SetWindowSize()
        {
            PageManager.Instance.IsLayoutAdjustment = true;

            // プライマリモニタの解像度を取得
            Rectangle primaryScreenSize = WinForms.Screen.PrimaryScreen.Bounds;

            // プライマリモニタの作業領域(VerticalもしくはHorizontal)を取得
            Rectangle primaryScreenWorkAreaSize = WinForms.Screen.GetWorkingArea(primaryScreenSize);

            // トランスフォーム
            var transformFromDevice = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;

            // Each call sets IsLandscapeLayout to true before the check below.
            PageManager.Instance.IsLandscapeLayout = true;

            if (PageManager.Instance.IsLandscapeLayout)
            {
                var windowRect = PageManager.Instance.CalcWindowSize();
                Left = (int)windowRect.Left;
                this.Top = (int)windowRect.Top;
                this.Width = (int)windowRect.Width;
                this.Height = (int)windowRect.Height;

                // A work area at least as tall as it is wide, for example 1080 x 1920, passes true
                // to SetTopMargin; a wider one passes false.
                if (primaryScreenWorkAreaSize.Height >= primaryScreenWorkAreaSize.Width)
                {   // 横スタートの場合
                    PageManager.Instance.landscapeLayoutControl.SetTopMargin(true);
                }
                else
                {
                    PageManager.Instance.landscapeLayoutControl.SetTopMargin(false);
                }
                PageManager.Instance.landscapeLayoutControl.SetDisplayPosition();

                // The control keeps a fixed width of 640 and gets a height scaled from the work
                // area height, which is what the screen-height expression reduces to. Example: a
                // window 400 units wide at M11 0.8 is 500 pixels, so the factor is 640/500 = 1.28,
                // and a 1040-pixel work area gives 1331 after the int cast.
                PageManager.Instance.landscapeLayoutControl.Width = (int)MainWindow.BASE_WIDTH;
                PageManager.Instance.landscapeLayoutControl.Height = (int)((MainWindow.BASE_WIDTH / (this.Width / transformFromDevice.M11)) * (primaryScreenSize.Height - (primaryScreenSize.Height - primaryScreenWorkAreaSize.Height)));

                // Recorded after the layout is applied, so the observer compares against what the
                // window was fitted to.
                WorkAreaSize = new Rectangle(primaryScreenWorkAreaSize.Left,
                                             primaryScreenWorkAreaSize.Top,
                                             primaryScreenWorkAreaSize.Width,
                                             primaryScreenWorkAreaSize.Height);
                ScreenSize.Height = primaryScreenSize.Height;
                ScreenSize.Width = primaryScreenSize.Width;

                // An open IME assistant is laid out again for the new size.
                if (PageManager.Instance.IsImeAssistStart)
                {
                    PageManager.Instance.imeAssistControl.Layout();
                }
            }
            else
            {
                if (IsScreenLandscape != PageManager.Instance.IsLandscapeLayout)
                {
                    if (PageManager.Instance.IsImeAssistStart)
                    {
                        PageManager.Instance.landscapeLayoutControl.RemoveAllSubPage();
                        CanSizeObserverTimerStart = false;
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += new DoWorkEventHandler(
                            delegate (object o, DoWorkEventArgs evt)
                            {
                                System.Threading.Thread.Sleep(1500);
                                for (int i = 0; i < 20; i++)
                                {
                                    if (AppBarFunctions.IsWindowMoved)
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.Sleep(100);
                                }
                            });
                        bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                            delegate (object o, RunWorkerCompletedEventArgs evt)
                            {
                                this.SetWindowSize();
                                CanSizeObserverTimerStart = true;
                                PageManager.Instance.sizeObserverTimer.Start();
                                PageManager.Instance.portaitLayoutUserControl.ImeAssistantStart();
                            });
                        bw.RunWorkerAsync();
                        return;
                    }
                    else
                    {
                        PageManager.Instance.portaitLayoutUserControl = new PortraitLayoutUserControl();

                        ContentGrid.Children.Remove(PageManager.Instance.landscapeLayoutControl);
                        ContentGrid.Children.Add(PageManager.Instance.portaitLayoutUserControl);
                        IsScreenLandscape = PageManager.Instance.IsLandscapeLayout;

                        if (PageManager.Instance.ShortcutkeyAssistWindow != null)
                        {
                            PageManager.Instance.ShortcutkeyAssistWindow.Close();
                            PageManager.Instance.ShortcutkeyAssistWindow = null;
                        }
                        if (PageManager.Instance.ShortcutkeyAssistWindow == null)
                        {
                            PageManager.Instance.ShortcutkeyAssistWindow = new ShortcutWindow();
                        }
                    }
                }

                Rect windowRect = PageManager.Instance.CalcWindowSize();
                Left = windowRect.Left;
                this.Top = windowRect.Top;
                this.Width = windowRect.Width;
                this.Height = windowRect.Height;

                PageManager.Instance.portaitLayoutUserControl.Width = (MainWindow.BASE_PORTLAIT_HEIGHT / (windowRect.Height / transformFromDevice.M22)) * (primaryScreenSize.Width - (primaryScreenSize.Width - primaryScreenWorkAreaSize.Width));
                PageManager.Instance.portaitLayoutUserControl.Height = MainWindow.BASE_PORTLAIT_HEIGHT;

                WorkAreaSize.Height = primaryScreenWorkAreaSize.Height;
                WorkAreaSize.Width = primaryScreenWorkAreaSize.Width;
                ScreenSize.Height = primaryScreenSize.Height;
                ScreenSize.Width = primaryScreenSize.Width;
            }

            PageManager.Instance.IsLayoutAdjustment = true;
        }

        /// <summary>
        /// Removes the appbar registration and closes the conversion library when the window
        /// unloads.
        /// </summary>
        private void MainWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            AppBarFunctions.SetAppBar(PageManager.Instance.MainWindow, ABEdge.None);
            ImeAssistSetting.CloseConversionLibrary();
        }

        // ×ボタンクリック時の処理
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is always cancelled, so the window only hides. If IsHideMainWindow is
            // already set, or isSubPageEditing or isMainPageEditing returns true for the current
            // page, the flag is set and the window stays; otherwise HideMainWindow runs.
            try
            {
                // Aceptar Cerrar Evento
                e.Cancel = true;

                bool changedFlag = false;

                if (PageManager.Instance.IsHideMainWindow)
                {
                    changedFlag = true;
                }
                else if (PageManager.Instance.IsEditSubPage == true)
                {
                    changedFlag = PageManager.Instance.isSubPageEditing();
                }
                else if (PageManager.Instance.IsEditMainPage == true)
                {
                    changedFlag = PageManager.Instance.isMainPageEditing();
                }

                if (changedFlag == true)
                {
                    PageManager.Instance.IsHideMainWindow = true;
                }
                else
                {
                    HideMainWindow();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Minimum gap in milliseconds between two handled requests of the same type, checked by
        /// CheckMyWatch.
        /// </summary>
        const int REPEAT_GUARD_TIME = 500;
        /// <summary>
        /// Does nothing while a show or hide animation runs. Otherwise it clears IsHideMainWindow,
        /// sets the animation flag, stops the observer and plays the slide-out storyboard for the
        /// window's side; HideWindowStoryboard_Completed finishes the hide.
        /// </summary>
        public void HideMainWindow()
        {
            // アニメーションが実施中か
            if (IsRunningShowAnimation == false)
            {
                PageManager.Instance.IsHideMainWindow = false;
                IsRunningShowAnimation = true;

                PageManager.Instance.sizeObserverTimer.Stop();

                // Window非表示処理
                if (VmControls.EnvironmentSettingModelView.Instance.DisplayPosition == 0)
                {
                    Storyboard sb = ContentGrid.FindResource("HideWindowLandscape") as Storyboard;
                    sb.Completed -= new System.EventHandler(HideWindowStoryboard_Completed);
                    sb.Completed += new System.EventHandler(HideWindowStoryboard_Completed);
                    sb.Begin();
                }
                else
                {
                    Storyboard sb = ContentGrid.FindResource("HideWindowLandscapeLeft") as Storyboard;
                    sb.Completed -= new System.EventHandler(HideWindowStoryboard_Completed);
                    sb.Completed += new System.EventHandler(HideWindowStoryboard_Completed);
                    sb.Begin();
                }
            }
        }

        /// <summary>
        /// Moves the grid 2000 units out past its side, hides it, clears sub pages and then clears
        /// the animation flag. The Hide call waits about 50 ms on a worker and runs on the UI
        /// thread through RunWorkerCompleted.
        /// </summary>
        private void HideWindowStoryboard_Completed(object sender, System.EventArgs e)
        {
            // Window非表示処理
            if (VmControls.EnvironmentSettingModelView.Instance.DisplayPosition == 0)
            {
                Storyboard sb = ContentGrid.FindResource("HideWindowLandscape") as Storyboard;
                if (sb != null)
                {
                    sb.Stop();
                }
                ContentGrid.Margin = new Thickness(2000, 0, -2000, 0);
                ContentGrid.Visibility = Visibility.Hidden;

                PageManager.Instance.landscapeLayoutControl.RemoveAllSubPage();
            }
            else
            {
                Storyboard sb = ContentGrid.FindResource("HideWindowLandscapeLeft") as Storyboard;
                if (sb != null)
                {
                    sb.Stop();
                }
                ContentGrid.Margin = new Thickness(-2000, 0, 2000, 0);
                ContentGrid.Visibility = Visibility.Hidden;

                PageManager.Instance.landscapeLayoutControl.RemoveAllSubPage();
            }

            IsRunningShowAnimation = false;

            PageManager.Instance.sizeObserverTimer.Stop();

            this.UpdateLayout();

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(
                delegate (object o, DoWorkEventArgs evt)
                {
                    System.Threading.Thread.Sleep(50);
                });
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                delegate (object o, RunWorkerCompletedEventArgs evt)
                {
                    this.Hide();
                });
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Hands the request to the helper window; without a helper nothing happens.
        /// </summary>
        private void SetForegroundWindow()
        {
            if (dummy != null)
            {
                dummy.SetForegroundWindow();
            }
        }

        // リトライ部分
        private void setRetryTimer(MessageType type, int wParam = 0)
        {
            // Only one retry timer exists at a time, so starting one drops any pending one,
            // whatever type it served.
            removeRetryTimer();

            UInt32 uiMessage;
            if (type == MessageType.QA)
            {
                uiMessage = WM_QUICKAGENT_RETRY;
            }
            else
            {
                uiMessage = WM_SMARTTEXTINPUT_RETRY;
            }

            retryTimer = new DispatcherTimer(DispatcherPriority.Normal);
            retryTimer.Interval = new TimeSpan(0, 0, 0, 0, RETRY_INTERVAL);
            // Each tick sends the retry message synchronously to this window with wParam 0, since
            // callers pass none; ticking continues until WndProc calls removeRetryTimer.
            retryTimer.Tick += new EventHandler(delegate (object sender, EventArgs e)
            {
                IntPtr handle = new WindowInteropHelper(this).Handle;
                DeviceControls.WinAPI.SendMessage(handle, uiMessage, wParam, 0);
            });
            retryTimer.Start();
        }

        private void removeRetryTimer()
        {
            if (retryTimer != null)
            {
                // Dropping the reference makes the next setRetryTimer build a fresh timer; with no
                // timer this does nothing.
                retryTimer.Stop();
                retryTimer = null;
            }
        }

        #region ToastNotification

        /// <summary>
        /// Application id passed to CreateToastNotifier for every toast.
        /// </summary>
        private readonly string APP_ID = "ExampleVendor.QuickAgent";

        /// <summary>
        /// Key and value names read through Parameters.GetValue; the interval values are in
        /// seconds, and a non-zero suppression value ends each round without a toast.
        /// </summary>
        private static readonly string UpdaterInfoKeyName = "Updater";
        private static readonly string ToastDefaultIntervalValueName = "ToastDefaultInterval";
        private static readonly string ToastMinimumIntervalValueName = "ToastMinimumInterval";
        private static readonly string ToastSuppressionValueName = "ToastSuppression";

        /// <summary>
        /// Set when the window is created and not changed afterwards; its hour and minute fix the
        /// daily time of the next check after a toast.
        /// </summary>
        private DateTime _toastFirstNotified = DateTime.Now;
        private BackgroundWorker _toastWorker = null;
        /// <summary>
        /// Day of the last resume or unlock that woke the worker; MinValue lets the first one
        /// through.
        /// </summary>
        private DateTime _toastLastNotifiedByResume = DateTime.MinValue;
        /// <summary>
        /// Created signalled, so the worker's first WaitOne returns at once and checks right after
        /// startup; an AutoResetEvent resets when it releases the wait, so each Set wakes the loop
        /// once.
        /// </summary>
        private AutoResetEvent _toastEvent = new AutoResetEvent(true/*initialState*/);
        /// <summary>
        /// Fallbacks: 24 hours after a toast when the next-day time can't be computed, and 5
        /// seconds for retries, the first wait and the post-resume delay.
        /// </summary>
        private static TimeSpan _toastDefaultInterval = new TimeSpan(0, 24, 0, 0, 0);
        private static TimeSpan _toastMinimumInterval = new TimeSpan(0, 0, 0, 5, 0);
        /// <summary>
        /// Updater names seen at the previous UpdaterList change.
        /// </summary>
        private List<string> _prevUpdaters = new List<string>();
        /// <summary>
        /// Held in a field so the callback delegate given to native code stays reachable for as
        /// long as this window does.
        /// </summary>
        private _DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS _toastDeviceNotifySubscribeParameters;

        public void PrepareToastNotification()
        {
            // When IsOceans() is true, there is no toast worker, no subscription and no power
            // registration.
            if (DeviceControls.StartupApi.IsOceans() == true)
            {
                return;
            }

            this._toastWorker = new BackgroundWorker();
            this._toastWorker.DoWork += new DoWorkEventHandler((sender, evt) =>
            {
                try
                {
                    var worker = sender as BackgroundWorker;
                    // The first wait uses the minimum interval, although the signalled event ends
                    // it at once.
                    var interval = this.GetInterval(MainWindow.ToastMinimumIntervalValueName, _toastMinimumInterval);
                    for (; ;)
                    {
                        this._toastEvent.WaitOne(interval);
                        // The loop ends when PageManager.Instance is null or cancellation is
                        // pending, and any exception ends it silently.
                        if (PageManager.Instance == null)
                        {
                            break;
                        }
                        if (worker.CancellationPending)
                        {
                            evt.Cancel = true;
                            break;
                        }
                        // True means the round is settled, so the next check comes tomorrow at the
                        // hour and minute of _toastFirstNotified. Example: created at 09:30 and
                        // settled at 14:10:20, the next wait is 19 h 19 min 40 s. A
                        // ToastDefaultInterval setting replaces that span. False means a retry
                        // after the minimum interval.
                        if (this.ShowToastIfNeeded())
                        {
                            try
                            {
                                var now = DateTime.Now;
                                var tomorrow = DateTime.Today.AddDays(1.0);
                                var next = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, this._toastFirstNotified.Hour, this._toastFirstNotified.Minute, 0);
                                var timeSpan = next - now;
                                interval = this.GetInterval(MainWindow.ToastDefaultIntervalValueName, timeSpan);
                            }
                            catch
                            {
                                interval = this.GetInterval(MainWindow.ToastDefaultIntervalValueName, MainWindow._toastDefaultInterval);
                            }
                        }
                        else
                        {
                            interval = this.GetInterval(MainWindow.ToastMinimumIntervalValueName, MainWindow._toastMinimumInterval);
                        }
                    }
                }
                catch
                {
                }
            });
            this._toastWorker.WorkerSupportsCancellation = true;
            this._toastWorker.RunWorkerAsync();
            // These subscriptions let updater list changes and session unlocks wake the loop
            // early.
            InfoSettingViewModel.Instance.PropertyChanged += this.InfoSettingViewModel_PropertyChanged;
            Microsoft.Win32.SystemEvents.SessionSwitch += this.SystemEvents_SessionSwitch;

            this._toastDeviceNotifySubscribeParameters = new _DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS();
            this._toastDeviceNotifySubscribeParameters.Callback = new PDEVICE_NOTIFY_CALLBACK_ROUTINE(DeviceNotifyCallback);
            this._toastDeviceNotifySubscribeParameters.Context = IntPtr.Zero;
            IntPtr handle = new IntPtr();
            PowerRegisterSuspendResumeNotification(DEVICE_NOTIFY_CALLBACK, ref this._toastDeviceNotifySubscribeParameters, ref handle);
        }

        /// <summary>
        /// A setting of 0 seconds or more replaces the default, and a missing or negative value
        /// (read as -1) keeps it. Example: 60 gives one minute.
        /// </summary>
        private TimeSpan GetInterval(String valueName, TimeSpan defaultInterval)
        {
            var interval = new TimeSpan();
            int seconds;
            Parameters.GetValue(MainWindow.UpdaterInfoKeyName, valueName, out seconds, -1);
            if (0 <= seconds)
            {
                interval = new TimeSpan(0, 0, seconds);
            }
            else
            {
                interval = defaultInterval;
            }

            return interval;
        }

        private void InfoSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Wakes the toast worker only when a name appears that wasn't in the previous list.
            // Example: going from [A, B] to [B] does nothing, while going from [A, B] to [B, C]
            // wakes it. The new list is stored either way.
            if (e.PropertyName == "UpdaterList")
            {
                bool parameterChanged = false;
                var updaters = InfoSettingViewModel.Instance.UpdaterList;
                foreach (var u in updaters)
                {
                    if (this._prevUpdaters.Contains(u) == false)
                    {
                        parameterChanged = true;
                        break;
                    }
                }
                this._prevUpdaters = updaters;
                if (parameterChanged)
                {
                    this._toastEvent.Set();
                }
            }
        }

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Unlocking the session counts as a resume for the once-a-day wake.
            if (e.Reason == SessionSwitchReason.SessionUnlock)
            {
                this.ShowToastByResume();
            }
        }

        /// <summary>
        /// The native registration invokes this. On PBT_APMRESUMESUSPEND it waits the minimum
        /// interval on a worker and then requests the resume wake; every type returns 0.
        /// </summary>
        private uint DeviceNotifyCallback(IntPtr context, uint type, IntPtr setting)
        {
            //再開
            if (type == PBT_APMRESUMESUSPEND)
            {
                var worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler((s, evt) =>
                {
                    var interval = this.GetInterval(MainWindow.ToastMinimumIntervalValueName, _toastMinimumInterval);
                    System.Threading.Thread.Sleep(interval);
                    this.ShowToastByResume();
                });
                worker.RunWorkerAsync();
            }
            return 0;
        }

        private void ShowToastByResume()
        {
            // The comparison with today's date lets through one resume wake per calendar day,
            // whether it comes from WM_POWERBROADCAST, the power callback or an unlock.
            if (this._toastLastNotifiedByResume.Equals(DateTime.Today))
            {
                return;
            }
            this._toastLastNotifiedByResume = DateTime.Today;
            this._toastEvent.Set();
        }

        /// <summary>
        /// Returns true when the round is settled: toasts are suppressed by the setting, the
        /// updater is off, notification is suppressed, the info setting is visible, the list is
        /// empty, or the toast was shown. Returns false only while a layout control is still
        /// missing.
        /// </summary>
        private bool ShowToastIfNeeded()
        {
            int suppress;
            Parameters.GetValue(MainWindow.UpdaterInfoKeyName, MainWindow.ToastSuppressionValueName, out suppress, 0);
            if (suppress != 0)
            {
                return true;
            }

            if (InfoSettingViewModel.Instance.UpdaterStatus == false
                || InfoSettingViewModel.Instance.UpdaterNotificationSuppressed == true
                || InfoSettingViewModel.Instance.InfoSettingVisible == true)
            {
                return true;
            }

            if ((null == PageManager.Instance.imeAssistControl) || (null == PageManager.Instance.landscapeLayoutControl))
            {
                return false;
            }

            // ToastText04 has three text elements, filled in order with the title, the
            // count-formatted description and the comma-separated names.
            var xmlDocument = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastText04);
            var updaters = InfoSettingViewModel.Instance.UpdaterList;
            if (updaters.Count == 0)
            {
                return true;
            }
            var title = LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_TOAST_TITLE;
            var description = string.Format(LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_TOAST_DESCRIPTION, updaters.Count);
            var names = string.Join(", ", updaters);
            var textNodes = xmlDocument.GetElementsByTagName("text");
            textNodes[0].AppendChild(xmlDocument.CreateTextNode(title));
            textNodes[1].AppendChild(xmlDocument.CreateTextNode(description));
            textNodes[2].AppendChild(xmlDocument.CreateTextNode(names));

            var toastNotification = new ToastNotification(xmlDocument);
            toastNotification.Activated += this.ToastActivated;
            toastNotification.Failed += this.ToastFailed;
            var easNotifier = ToastNotificationManager.CreateToastNotifier(APP_ID);
            easNotifier.Show(toastNotification);

            return true;
        }

        /// <summary>
        /// Clicking the toast sends QUICKAGENT_ACTIVATEMESSAGE with wParam 1 through the window's
        /// dispatcher, which takes WndProc's non-zero ACTIVATE path.
        /// </summary>
        private void ToastActivated(ToastNotification sender, object e)
        {
            this.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                IntPtr hwnd = new WindowInteropHelper(this).Handle;
                WinAPI.SendMessage(hwnd, (uint)MainWindow.QUICKAGENT_ACTIVATEMESSAGE, 1, 0);
            }));
        }

        /// <summary>
        /// A failed toast wakes the worker again after the minimum interval, waiting on a separate
        /// worker.
        /// </summary>
        private void ToastFailed(ToastNotification sender, ToastFailedEventArgs e)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler((s, evt) =>
            {
                var interval = this.GetInterval(MainWindow.ToastMinimumIntervalValueName, _toastMinimumInterval);
                System.Threading.Thread.Sleep(interval);
                this._toastEvent.Set();
            });
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Matches the native callback signature that PowerRegisterSuspendResumeNotification calls.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint PDEVICE_NOTIFY_CALLBACK_ROUTINE(IntPtr context, uint type, IntPtr setting);

        /// <summary>
        /// Marshalled as the subscribe parameters: the callback pointer followed by a context
        /// pointer, set to IntPtr.Zero here.
        /// </summary>
        public struct _DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS
        {
            public PDEVICE_NOTIFY_CALLBACK_ROUTINE Callback;
            public IntPtr Context;
        }
        #endregion
    }
}
