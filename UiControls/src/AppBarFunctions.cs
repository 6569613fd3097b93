/*
 * Turns a WPF window into a Windows shell application desktop toolbar docked on one side of the
 * primary screen, through SHAppBarMessage. SetAppBar registers the window with ABM_NEW, a
 * RegisterWindowMessage callback id and a WndProc hook. Called with ABEdge.None, it unregisters
 * the window and restores the style, resize mode and bounds recorded when the window was first
 * seen. ABSetPos computes the bar rectangle from PageManager's window size, DPI scaling and the
 * panel side setting, reserves it through the shell, and queues DoResize on the dispatcher.
 * Per-window state lives in a static dictionary, and an ABN_POSCHANGED notification stops
 * PageManager's size observer timer until DoResize restarts it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Reflection;

using log4net;

using VmControls;

using System.Windows.Controls;
using System.Windows.Media;
using DeviceControls;

namespace UiControls
{
    public static class AppBarFunctions
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region AppBarMessage
        [DllImport("SHELL32", CallingConvention = CallingConvention.StdCall)]
        static extern UInt32 SHAppBarMessage(Int32 dwMessage, ref APPBARDATA pData);
        #endregion


        #region RegisterWindowMessage
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern int
        RegisterWindowMessage(string msg);
        #endregion

        #region RegisterInfo
        /// <summary>
        /// Per-window record holding the callback message id, the registration flag, the chosen
        /// edge, and the original style, position, size and resize mode that RestoreWindow uses to
        /// undo docking.
        /// </summary>
        class RegisterInfo
        {
            public int CallbackId { get; set; }

            public bool IsRegistered { get; set; }

            public Window Window { get; set; }

            public ABEdge Edge { get; set; }

            public WindowStyle OriginalStyle { get; set; }

            public Point OriginalPosition { get; set; }

            public Size OriginalSize { get; set; }

            public ResizeMode OriginalResizeMode { get; set; }

            /// <summary>
            /// Handles only the registered callback message carrying ABN_POSCHANGED; any other
            /// message passes on with handled left false. It sets IsAbnPosChanged so that the
            /// DoResize queued by ABSetPos calls setWindowSize and restarts the timer stopped here.
            /// </summary>
            public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref Boolean handled)
            {
                if (msg == CallbackId && wParam.ToInt32() == (int)ABNotify.ABN_POSCHANGED)
                {
                    PageManager.Instance.sizeObserverTimer.Stop();

                    AppBarFunctions.IsAbnPosChanged = true;

                    AppBarFunctions.ABSetPos(this.Edge, this.Window);

                    handled = true;

                    Console.WriteLine("abn pos changed");

                }
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Keyed by Window instance. GetRegisterInfo creates entries lazily, and RemoveRegisterInfo
        /// drops them.
        /// </summary>
        static Dictionary<Window, RegisterInfo> s_RegisteredWindowInfo = new Dictionary<Window, RegisterInfo>();

        public static int BeforeAppBarSize = 0;
        public static bool? IsBeforeTaskbarLeft = null;

        /// <summary>
        /// Returns the stored entry or creates one from the window's current style, Left/Top,
        /// ActualWidth/ActualHeight and resize mode, with CallbackId 0 and Edge Top. After a
        /// removal, the next lookup records whatever state the window has at that moment.
        /// </summary>
        static RegisterInfo GetRegisterInfo(Window appbarWindow)
        {
            RegisterInfo result = null;
            if (s_RegisteredWindowInfo.ContainsKey(appbarWindow))
                result = s_RegisteredWindowInfo[appbarWindow];
            else
            {
                result = new RegisterInfo
                {
                    CallbackId = 0,
                    Window = appbarWindow,
                    IsRegistered = false,
                    Edge = ABEdge.Top,
                    OriginalStyle = appbarWindow.WindowStyle,
                    OriginalPosition = new Point(appbarWindow.Left, appbarWindow.Top),
                    OriginalSize = new Size(appbarWindow.ActualWidth, appbarWindow.ActualHeight),
                    OriginalResizeMode = appbarWindow.ResizeMode
                };

                s_RegisteredWindowInfo.Add(appbarWindow, result);
            }
            return result;
        }
        #endregion

        #region RemoveRegisterInfo
        static void RemoveRegisterInfo(Window appbarWindow)
        {
            s_RegisteredWindowInfo.Remove(appbarWindow);
        }
        #endregion

        #region RestoreWindow
        /// <summary>
        /// Style and resize mode are restored at once, and Topmost stays true. The original bounds
        /// are queued to DoResize at ApplicationIdle priority, after pending layout work.
        /// </summary>
        static void RestoreWindow(Window appbarWindow)
        {
            RegisterInfo regInfo = GetRegisterInfo(appbarWindow);

            appbarWindow.WindowStyle = regInfo.OriginalStyle;
            appbarWindow.ResizeMode = regInfo.OriginalResizeMode;
            appbarWindow.Topmost = true;

            Rect rc = new Rect(regInfo.OriginalPosition.X, regInfo.OriginalPosition.Y,
                                regInfo.OriginalSize.Width, regInfo.OriginalSize.Height);

            appbarWindow.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ResizeDelegate(DoResize), appbarWindow, rc);
        }
        #endregion

        #region GetAppbarData
        /// <summary>
        /// SetAppBar clears IsWindowMoved and each queued DoResize run sets it, so it tells whether
        /// a dispatched resize has run since the last SetAppBar call.
        /// </summary>
        public static bool IsWindowMoved { get; private set; }
        public static bool IsAppBarRegistered { get; private set; }
        public static System.Drawing.Rectangle ScreenSize, WorkAreaSize;
        static bool IsAbnPosChanged { get; set; }
        #endregion

        #region SetAppBar
        /// <summary>
        /// A window must already have a native handle, because WindowInteropHelper.Handle and
        /// HwndSource.FromHwnd are used on it.
        /// </summary>
        public static void SetAppBar(Window appbarWindow, ABEdge edge)
        {
            IsWindowMoved = false;

            RegisterInfo regInfo = GetRegisterInfo(appbarWindow);

            regInfo.Edge = edge;
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = new WindowInteropHelper(appbarWindow).Handle;

            if (edge == ABEdge.None)
            {
                IsAppBarRegistered = false;
                if (regInfo.IsRegistered)
                {
                    // ABM_REMOVE gives the reserved screen space back to the shell, and removing
                    // the hook stops further callbacks to this entry.
                    AppBarFunctions.SHAppBarMessage((int)ABMsg.ABM_REMOVE, ref abd);
                    regInfo.IsRegistered = false;
                    HwndSource source = HwndSource.FromHwnd(abd.hWnd);
                    source.RemoveHook(regInfo.WndProc);

                    var hwnd = new WindowInteropHelper(appbarWindow).Handle;
                    // XOR flips WS_EX_NOACTIVATE; ABSetPos sets that bit while docked, so the flip
                    // clears it before the window is restored and brought to the foreground.
                    SetWindowLong(hwnd, GWL_EXSTYLE, GetWindowLong(hwnd, GWL_EXSTYLE) ^ WS_EX_NOACTIVATE);
                    ShowWindow(hwnd, SW_RESTORE);
                    SetForegroundWindow(hwnd);

                }

                // RestoreWindow must run before the entry is removed; otherwise GetRegisterInfo
                // would create a new entry from the docked state and restore to that.
                RestoreWindow(appbarWindow);
                RemoveRegisterInfo(appbarWindow);
            }
            else
            {
                // ABM_NEW and the hook are set up only once per entry, so later calls with an edge
                // just reposition the bar.
                if (!regInfo.IsRegistered)
                {
                    regInfo.IsRegistered = true;
                    // The same string returns the same message id within the session, and the
                    // shell posts its notifications to the window as this message.
                    regInfo.CallbackId = RegisterWindowMessage("AppBarMessage");
                    abd.uCallbackMessage = regInfo.CallbackId;

                    AppBarFunctions.SHAppBarMessage((int)ABMsg.ABM_NEW, ref abd);

                    HwndSource source = HwndSource.FromHwnd(abd.hWnd);
                    source.AddHook(regInfo.WndProc);
                }

                appbarWindow.WindowStyle = WindowStyle.None;
                appbarWindow.ResizeMode = ResizeMode.NoResize;
                appbarWindow.Topmost = true;

                AppBarFunctions.ABSetPos(regInfo.Edge, appbarWindow);
            }



        }
        #endregion

        #region DoResize
        delegate void ResizeDelegate(Window appbarWindow, Rect rect);

        /// <summary>
        /// Runs later on the window's dispatcher. Outside a shell position change it only sets
        /// IsWindowMoved.
        /// </summary>
        static void DoResize(Window appbarWindow, Rect rect)
        {


            IsWindowMoved = true;

            if (IsAbnPosChanged)
            {
                PageManager.Instance.setWindowSize();
                PageManager.Instance.sizeObserverTimer.Start();

                IsAbnPosChanged = false;

                // Drops and recreates the entry, then marks it registered so a later SetAppBar
                // with an edge does not send ABM_NEW again.
                RemoveRegisterInfo(appbarWindow);


          
                var regInfo = GetRegisterInfo(appbarWindow);
                regInfo.IsRegistered = true;
              
               
            }


        }
        #endregion

        #region ABSetPos
        /// <summary>
        /// The bar always starts at screen top (rc.top 0). Its width and height come either from
        /// CalcWindowSize converted to device pixels or, under Windows scaling, from the device
        /// screen size.
        /// </summary>
        static void ABSetPos(ABEdge edge, Window appbarWindow)
        {
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(abd);
            abd.hWnd = new WindowInteropHelper(appbarWindow).Handle;
            abd.uEdge = (int)edge;

            // TransformFromDevice maps device pixels to DIPs. At 144 DPI its M11 is 96/144 ≈
            // 0.667, so a 100 DIP width divided by it gives 150 pixels.
            var matrix = PresentationSource.FromVisual(appbarWindow).CompositionTarget.TransformFromDevice;

            System.Drawing.Rectangle screenBounds;
            System.Drawing.Rectangle workingArea;

            // Uses only the primary screen. GetWorkingArea excludes the taskbar and other
            // registered bars.
            screenBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

            workingArea = System.Windows.Forms.Screen.GetWorkingArea(screenBounds);

            Rect actualWindowSize = PageManager.Instance.CalcWindowSize();

            abd.rc.top = 0;
            abd.rc.left = 0;

            // Scaling System에 따른 계산
            if (RegistryManager.GetWin8DpiScaling(1) == 1)
            {
                abd.rc.right = (int)(actualWindowSize.Width / matrix.M11);  //Real Windows Width / scaling Percent
                abd.rc.bottom = (int)(actualWindowSize.Height / matrix.M22);    //Real Height / scaling percent
            }
            else
            { //Window Scaling 상태라면
                double appbarBeforeSize = 0;    //실제 계산해야할 실제 xml size
                 
                int nWindowsWidth=0;
                int nWindowsHeight=0;
                {
                    Rect rcDeviceSize = PageManager.Instance.GetDeviceScreenSize();
                        nWindowsWidth = (int)rcDeviceSize.Width;
                        nWindowsHeight = (int)rcDeviceSize.Height;
                }
                

                DisplaySize displaysize = StartupApi.GetDisplaySize();
                double dScaleFactor = 0;
                // The display dimension used for the scale factor is chosen by screen orientation.
                if (screenBounds.Width > screenBounds.Height)
                    dScaleFactor = displaysize.Width / nWindowsWidth;
                else
                    dScaleFactor = displaysize.Height / nWindowsWidth;

                // For example, a scale factor of 0.5 gives 107.5, which is truncated to a bar
                // width of 107.
                appbarBeforeSize = 53.75 / dScaleFactor;

                abd.rc.right = (int)appbarBeforeSize;
                abd.rc.bottom = nWindowsHeight;

                // Rescales the working area from screen pixels to device-screen units. For
                // example, screen width 1920 over device width 1280 gives ratio 1.5, and a working
                // width of 1880 becomes Ceiling(1253.33) = 1254.
                double ratio_x = (double)screenBounds.Width / nWindowsWidth;
                double ratio_y = (double)screenBounds.Height / nWindowsHeight;

                workingArea = new System.Drawing.Rectangle((int)Math.Ceiling(workingArea.X / ratio_x),
                                                          (int)Math.Ceiling(workingArea.Y / ratio_y),
                                                          (int)Math.Ceiling(workingArea.Width / ratio_x),
                                                          (int)Math.Ceiling(workingArea.Height / ratio_y));
            }

            // The bar's rectangle lies on the panel's side of the working area.
            if (EnvironmentSettingModelView.Instance.DisplayPosition == 1)
            {
                // DisplayPosition 1 places the bar at the working area's left edge. Its width is
                // then added to left, with right clamped inside the working area.
                abd.rc.left = workingArea.Left;
                abd.rc.right += abd.rc.left;

                if (abd.rc.right > workingArea.Right)
                {
                    abd.rc.right = workingArea.Right - 1;
                }

            }
            else
            {
                // Otherwise the bar hugs the right edge, and rc.right still holds the width. For
                // example, Right 1920 with width 150 gives left 1770 and right 1920.
                abd.rc.left = workingArea.Right - abd.rc.right;
                abd.rc.right = workingArea.Right;

                if (abd.rc.right > workingArea.Right)
                {
                    abd.rc.right = workingArea.Right - 1;
                }

            }
            if (abd.uEdge != (int)ABEdge.None)
            {
                // While docked the window gets WS_EX_NOACTIVATE, so clicking the bar does not take
                // activation from other windows.
                SetWindowLong(abd.hWnd, GWL_EXSTYLE, GetWindowLong(abd.hWnd, GWL_EXSTYLE) | WS_EX_NOACTIVATE);
            }

            // ABM_QUERYPOS lets the shell adjust the proposed rectangle around other bars. Because
            // abd is passed by ref, ABM_SETPOS then reserves the adjusted rectangle.
            AppBarFunctions.SHAppBarMessage((int)AppBarFunctions.ABMsg.ABM_QUERYPOS, ref abd);


            AppBarFunctions.SHAppBarMessage((int)AppBarFunctions.ABMsg.ABM_SETPOS, ref abd);

            // After the space is reserved, abd.rc is rebuilt from the CalcWindowSize bounds to
            // place the window itself.
            abd.rc.left = (int)actualWindowSize.Left;
            abd.rc.top = (int)actualWindowSize.Top;
            abd.rc.right = (int)actualWindowSize.Width + (int)actualWindowSize.Left;
            abd.rc.bottom = (int)actualWindowSize.Height + (int)actualWindowSize.Top;

            // X aligns the window's right side with the computed right edge. For example, right
            // 1920 with Width 150 gives X 1770.
            Rect rc = new Rect((int)Math.Round(abd.rc.right - appbarWindow.Width), abd.rc.top,
                                (abd.rc.right - abd.rc.left), (abd.rc.bottom - abd.rc.top));

            // Background priority lets the ABM_SETPOS effects and pending layout run before
            // DoResize.
            appbarWindow.Dispatcher.BeginInvoke(DispatcherPriority.Background, new ResizeDelegate(DoResize), appbarWindow, rc);
        
            // IsAppBarRegistered follows the edge used by the latest positioning.
            if(abd.uEdge != (int)ABEdge.None)
            {
                IsAppBarRegistered = true;
            }
            else
            {
                IsAppBarRegistered = false;
            }

        }
        #endregion

        #region Structures
        /// <summary>
        /// Sequential layout mirrors the native APPBARDATA, and cbSize is filled with
        /// Marshal.SizeOf before each use.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }
        #endregion

        #region AppBar Messages
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        [DllImport("user32.dll")]
        static extern IntPtr SetWindowLong(IntPtr hWnd, Int32 nIndex, Int32 dwNewLong);

        [DllImport("user32.dll")]
        static extern Int32 GetWindowLong(IntPtr hWnd, Int32 nIndex);


        /// <summary>
        /// GWL_EXSTYLE selects the extended style long, SW_RESTORE un-minimizes, and
        /// WS_EX_NOACTIVATE prevents activation on click.
        /// </summary>
        const Int32 GWL_EXSTYLE = -20;
        const Int32 SW_RESTORE = 9;
        const Int32 WS_EX_NOACTIVATE = 0x08000000;

        #endregion

        /// <summary>
        /// Values follow the shell's ABM_ numbering from 0, so casting to int yields the message
        /// code.
        /// </summary>
        enum ABMsg : int
        {
            ABM_NEW = 0,
            ABM_REMOVE,
            ABM_QUERYPOS,
            ABM_SETPOS,
            ABM_GETSTATE,
            ABM_GETTASKBARPOS,
            ABM_ACTIVATE,
            ABM_GETAUTOHIDEBAR,
            ABM_SETAUTOHIDEBAR,
            ABM_WINDOWPOSCHANGED,
            ABM_SETSTATE
        }

        /// <summary>
        /// Same numbering as the shell's ABN_ codes. Only ABN_POSCHANGED (1) is acted on here.
        /// </summary>
        enum ABNotify : int
        {
            ABN_STATECHANGE = 0,
            ABN_POSCHANGED,
            ABN_FULLSCREENAPP,
            ABN_WINDOWARRANGE
        }

        /// <summary>
        /// Matches the Win32 RECT field order, where right and bottom are edge coordinates, not
        /// width and height.
        /// </summary>
        public struct RECT
        {
            public Int32 left, top, right, bottom;
        }

    }
}
