/*
 * Window that receives the registered startup and activation messages broadcast by later launches,
 * shows the splash screen and creates the MainWindow. The constructor registers four message names
 * and queues MainWindow creation on the dispatcher, and OnSourceInitialized hooks WndProc. While
 * IsStoreWM is set, from a hidden start until DisableStoreWM, requests are recorded in LastReq and
 * raise the splash. Afterwards, in hidden mode and before any splash, they are forwarded to the
 * MainWindow.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using DeviceControls;
using VmControls;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Threading;
using LanguageResources;

namespace SN1Assistant
{
    public partial  class TaskWindow : Window
    {
        /// <summary>
        /// Filled by RegisterWindowMessage in the constructor; one string yields the same id in
        /// every process, so these match what App broadcasts.
        /// </summary>
        public static uint SMARTTEXTINPUT_STARTUPMESSAGE;
        public static uint SMARTTEXTINPUT_STARTCLOSEMESSAGE;
        public static uint QUICKAGENT_STARTUPMESSAGE;
        public static uint QUICKAGENT_ACTIVATEMESSAGE;
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern uint RegisterWindowMessage(string msg);
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);
        [DllImport("User32.dll")]
        static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
        [DllImport("user32.dll")]
        static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);
        [DllImport("User32.dll")]
        static extern IntPtr GetForegroundWindow();
        private bool IsStoreWM;
        private int ArgType;
        /// <summary>
        /// Last stored request: 1 for a QuickAgent message, 2 for a SmartTextInput message.
        /// </summary>
        public int LastReq;
        public bool IsSplashShowed;
        private SplashScreen splashScreen;
        private MainWindow mainWnd;
        /// <summary>
        /// Modes chosen in App from the first command-line argument: normal, -hidden,
        /// -SmartTextInput.
        /// </summary>
        public static int ARG_TYPE_NORMAL = 0;
        public static int ARG_TYPE_HIDDEN = 1;
        public static int ARG_TYPE_STI = 2;
        public TaskWindow(int type)
        {
            this.InitializeComponent();
            ArgType = type;

            SMARTTEXTINPUT_STARTUPMESSAGE = RegisterWindowMessage("SMARTTEXTINPUT STARTUPMESSAGE");
            SMARTTEXTINPUT_STARTCLOSEMESSAGE = RegisterWindowMessage("SMARTTEXTINPUT STARTCLOSEMESSAGE");
            QUICKAGENT_STARTUPMESSAGE = RegisterWindowMessage("QUICKAGENT STARTUPMESSAGE");
            QUICKAGENT_ACTIVATEMESSAGE = RegisterWindowMessage("QUICKAGENT_ACTIVATEMESSAGE");

            // A hidden start stores requests instead of forwarding them and does not take focus
            // when shown.
            if (type == ARG_TYPE_HIDDEN)
            {
                IsStoreWM = true;
                ShowActivated = false;
            }

            // Creation is posted, not run here, so App's Show and ShowSplash calls on this window
            // finish before MainWindow is built.
            this.StartCreateMW();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            System.Windows.Interop.WindowInteropHelper h = new System.Windows.Interop.WindowInteropHelper(this);
            // The HWND only exists from this point, so the hook is added here rather than in the
            // constructor.
            System.Windows.Interop.HwndSource src = System.Windows.Interop.HwndSource.FromHwnd(h.Handle);
            src.AddHook(new System.Windows.Interop.HwndSourceHook(this.WndProc));
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (IsStoreWM)
            {
                if (msg == QUICKAGENT_ACTIVATEMESSAGE || msg == QUICKAGENT_STARTUPMESSAGE)
                {
                    LastReq = 1;
                    this.ShowSplash();
                }
                else if (msg == SMARTTEXTINPUT_STARTUPMESSAGE || msg == SMARTTEXTINPUT_STARTCLOSEMESSAGE)
                {
                    LastReq = 2;
                    this.ShowSplash();
                }
            }
            else
            {
                // Forwarding happens only for a hidden start, once MainWindow exists and no splash
                // was shown; QuickAgent messages go on as QUICKAGENT_ACTIVATEMESSAGE,
                // SmartTextInput ones as SMARTTEXTINPUT_STARTUPMESSAGE.
                if (ArgType == ARG_TYPE_HIDDEN)
                {
                    if (!IsSplashShowed)
                    {
                        if (mainWnd != null)
                        {
                            if (msg == QUICKAGENT_ACTIVATEMESSAGE || msg == QUICKAGENT_STARTUPMESSAGE)
                            {
                                var mwHandle = new WindowInteropHelper(mainWnd).Handle;
                                SendMessage(mwHandle, QUICKAGENT_ACTIVATEMESSAGE, 0, 0);
                            }
                            else if (msg == SMARTTEXTINPUT_STARTUPMESSAGE || msg == SMARTTEXTINPUT_STARTCLOSEMESSAGE)
                            {
                                var mwHandle = new WindowInteropHelper(mainWnd).Handle;
                                SendMessage(mwHandle, SMARTTEXTINPUT_STARTUPMESSAGE, 0, 0);
                            }
                        }
                    }
                }
            }

            // handled is never set, so WPF keeps processing every message after this hook.
            return IntPtr.Zero;
        }

        private void StartCreateMW()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                mainWnd = new MainWindow(ArgType, this);
                if (ArgType == ARG_TYPE_HIDDEN)
                {
                    mainWnd.ShowActivated = false;
                }

                mainWnd.Show();
                mainWnd.RemoveWMGuard();
            }), DispatcherPriority.Normal);
        }

        public void DisableStoreWM()
        {
            IsStoreWM = false;
        }

        public void ShowSplash()
        {
            if (!IsSplashShowed)
            { 
                // Nothing in this class resets IsSplashShowed, so the splash appears at most once,
                // even after CloseSplash.
                if (splashScreen == null)
                {
                    IsSplashShowed = true;
                    this.ShowActivated = true;
                    this.Activate();
                    SetForegroundWindow();
                    splashScreen = new SplashScreen("splashscreen.png");
                    // false keeps the splash up until CloseSplash closes it.
                    splashScreen.Show(false);
                }
            }
        }

        public void CloseSplash()
        {
            if (splashScreen != null)
            {
                TimeSpan fadeOutDuration = new TimeSpan(0, 0, 1);
                // One-second fade; nulling the field makes a second call do nothing.
                splashScreen.Close(fadeOutDuration);
                splashScreen = null;
            }
        }

        public void SetForegroundWindow()
        {
            int dummy;

            IntPtr curWnd = new WindowInteropHelper(this).Handle;
            int myThreadID = GetWindowThreadProcessId(curWnd, out dummy);
            int foregroundThreadID = GetWindowThreadProcessId(GetForegroundWindow(), out dummy);

            // Windows allows taking the foreground more readily with input attached to the
            // foreground thread, so input is joined only around the call; when both threads match,
            // nothing is called.
            if (myThreadID != foregroundThreadID)
            {
                AttachThreadInput((uint)myThreadID, (uint)foregroundThreadID, true);
                WinAPI.SetForegroundWindow(curWnd);
                AttachThreadInput((uint)myThreadID, (uint)foregroundThreadID, false);
            }
        }
    }
}
