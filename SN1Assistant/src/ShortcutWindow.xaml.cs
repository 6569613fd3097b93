/*
 * Borderless, always-on-top black window that hosts a ShortcutKeyControl in row 1 of ContentGrid
 * and sits at the bottom-right of the primary screen's working area. On load it becomes
 * non-activating, so clicks do not take focus from the foreground window, and it sizes itself once
 * through SetWindowSize. When the control unloads, the window hides and flips that style bit back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using DeviceControls;
using System.Runtime.InteropServices;
using System.Windows.Controls.Primitives;
using UiControls;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using VmControls;

namespace SN1Assistant
{
    /// <summary>
    /// ShortcutWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ShortcutWindow : Window
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private static readonly double BASE_WIDTH = 640;

        private ShortcutKeyControl shortcutKeyControl;
        /// <summary>
        /// Set by the first SetWindowSize call, so layout runs once per instance, even if that call
        /// failed.
        /// </summary>
        private bool isSetLayout = false;

        public ShortcutWindow()
        {
            InitializeComponent();

            Topmost = true;
            this.Background = new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00));
            this.Foreground = new SolidColorBrush(Color.FromRgb(0xff, 0xff, 0xff));
            ResizeMode = ResizeMode.NoResize;
            WindowStyle = WindowStyle.None;

            shortcutKeyControl = new ShortcutKeyControl()
            {
                Margin = new Thickness(0, 200, 0, 0)
            };
            shortcutKeyControl.Unloaded += shortcutKeyControl_Unloaded;
            Grid.SetRow(shortcutKeyControl, 1);
            ContentGrid.Children.Add(shortcutKeyControl);
        }

        private void shortcutKeyControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Hide();
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            // XOR toggles the bit, so this clears the WS_EX_NOACTIVATE added in Window_Loaded.
            SetWindowLong(hwnd, GWL_EXSTYLE, GetWindowLong(hwnd, GWL_EXSTYLE) ^ WS_EX_NOACTIVATE);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            // The HWND exists by Loaded, so the extended style can be changed here.
            SetWindowLong(hwnd, GWL_EXSTYLE, GetWindowLong(hwnd, GWL_EXSTYLE) | WS_EX_NOACTIVATE);

            SetWindowSize();
        }

        public void SetWindowSize()
        {
            try
            {
                if (isSetLayout)
                {
                    return;
                }
                isSetLayout = true;

                System.Drawing.Rectangle b = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                System.Drawing.Rectangle w = System.Windows.Forms.Screen.GetWorkingArea(b);
                // TransformFromDevice maps device pixels to WPF units: at 150% scaling M11 and M22
                // are about 0.667, so 640 × 1600 becomes about 427 × 1067.
                Matrix tm = System.Windows.PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;

                if (StartupApi.IsOceans())
                {
                    DisplaySize displaySize = StartupApi.GetDisplaySize();
                    // Oceans sizing divides fixed values by ratios of the reported display size to
                    // the primary screen's pixel bounds, pairing height with width and width with
                    // height.
                    double toDevice = displaySize.Height / b.Width;
                    double fromDevice = displaySize.Width / b.Height;

                    this.Width = ((53.75 / toDevice) * tm.M11);
                    this.Height = ((134.375 / fromDevice) * tm.M22);
                }
                else
                {
                    this.Width = (BASE_WIDTH * tm.M11);
                    this.Height = (1600 * tm.M22);
                }

                // Either way the bottom-right corner meets the working area's width and height in
                // WPF units; with M22 = 1 and a 2000-pixel-high area, Top = 2000 − 1600 = 400.
                if (PageManager.Instance.IsImeAssistStart)
                {
                    this.Top = (w.Height * tm.M22) - this.Height;
                    this.Left = (w.Width * tm.M11) - this.Width;
                }
                else
                {
                    this.Top = (w.Height * tm.M22) - this.Height;
                    this.Left = (w.Width * tm.M11) - this.Width;
                }

            }
            catch (Exception ex)
            {
            }
        }
    }
}
