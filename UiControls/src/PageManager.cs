/*
 * Acts as a process-wide singleton that routes page operations to whichever layout control is
 * active, as chosen by IsLandscapeLayout, and keeps the shared state for the IME assist panel, the
 * loading overlays, focus targets and the how-to flags. The IME add methods save the current
 * default input mode and can open the conversion library on a background worker. The matching
 * remove methods collapse the space grid, close the library when both dictionary flags are set and
 * restore the saved mode. CalcWindowSize derives the docked panel rectangle from the primary
 * screen, its work area and the window's DPI transform, while Win32 calls read screen
 * capabilities, file icons and the window's no-activate style.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace UiControls
{
    public class PageManager
    {
        /// <summary>
        /// Field order and string sizes follow the Win32 SHFILEINFO layout; CharSet.Auto matches
        /// the one on SHGetFileInfo so both marshal strings with the same character width.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public Int32 iIcon;
            public UInt32 dwAttributes;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// Index values passed to GetDeviceCaps; this class reads only DESKTOPHORZRES and
        /// DESKTOPVERTRES.
        /// </summary>
        public enum DeviceCap : int
        {
            DRIVERVERSION = 0,

            TECHNOLOGY = 2,

            HORZSIZE = 4,

            VERTSIZE = 6,

            HORZRES = 8,

            VERTRES = 10,

            BITSPIXEL = 12,

            PLANES = 14,

            NUMBRUSHES = 16,

            NUMPENS = 18,

            NUMMARKERS = 20,

            NUMFONTS = 22,

            NUMCOLORS = 24,

            PDEVICESIZE = 26,

            CURVECAPS = 28,

            LINECAPS = 30,

            POLYGONALCAPS = 32,

            TEXTCAPS = 34,

            CLIPCAPS = 36,

            RASTERCAPS = 38,

            ASPECTX = 40,

            ASPECTY = 42,

            ASPECTXY = 44,

            SHADEBLENDCAPS = 45,

            LOGPIXELSX = 88,

            LOGPIXELSY = 90,

            SIZEPALETTE = 104,

            NUMRESERVED = 106,

            COLORRES = 108,

            // Printing related DeviceCaps. These replace the appropriate Escapes
            PHYSICALWIDTH = 110, // Physical Width in device units
            PHYSICALHEIGHT = 111, // Physical Height in device units
            PHYSICALOFFSETX = 112, // Physical Printable Area x margin
            PHYSICALOFFSETY = 113, // Physical Printable Area y margin
            SCALINGFACTORX = 114, // Scaling factor x

            SCALINGFACTORY = 115, // Scaling factor y

            VREFRESH = 116,

            DESKTOPVERTRES = 117,

            DESKTOPHORZRES = 118,

            BLTALIGNMENT = 119,
        }

        /// <summary>
        /// Created once by the static initializer; with the constructor private, Instance is the
        /// only way to reach an object.
        /// </summary>
        private static PageManager pageManager = new PageManager();

        private const int GWL_EXSTYLE = -20;

        private const int SW_RESTORE = 9;

        private const int WS_EX_NOACTIVATE = 0x08000000;

        /// <summary>
        /// SHGFI_LARGEICON is zero, so a flag set without SHGFI_SMALLICON, such as the plain
        /// SHGFI_ICON passed by GetFileIcon, yields the large icon.
        /// </summary>
        public const uint SHGFI_ICON = 0x000000100;     // get icon

        public const uint SHGFI_LARGEICON = 0x000000000;    // get large icon

        public const uint SHGFI_SMALLICON = 0x000000001;    // get small icon

        public delegate void SetWindowSize();

        public ImeAssistControl imeAssistControl = null;

        public MessageBoxControl messageBoxControl = null;

        public MessageBoxControl loadingmessageBoxControl = null;

        public LoadingControl loadingControl = null;

        /// <summary>
        /// Counts AddLoadingPage calls not yet matched by RemoveLoadingPage; the loading control is
        /// removed only when the count drops from 1 to 0.
        /// </summary>
        public int loadingStack = 0;

        public DispatcherTimer sizeObserverTimer = null;

        public SetWindowSize setWindowSize = null;

        public bool IsEditMainPage;

        public bool IsEditSubPage;

        public delegate bool IsEditing();

        public delegate void HideMainWindow();

        public IsEditing isMainPageEditing = null;

        public IsEditing isSubPageEditing = null;

        public HideMainWindow hideMainWindow = null;

        public bool IsHideMainWindow = false;

        public System.Windows.Controls.TextBox FocusTextBox = null;

        public System.Windows.Controls.Grid SpaceGrid = null;

        /// <summary>
        /// Default input mode saved when an IME page opens and written back by the remove methods.
        /// </summary>
        public VmControls.EditType ImeStrinigInputMode;

        /// <summary>
        /// isDictionaryOpenOperation records whether the current IME session asked for the
        /// conversion library; isDictionaryOpened becomes true only after the background open has
        /// returned. The remove methods close the library only when both are true.
        /// </summary>
        private bool isDictionaryOpenOperation = false;
        private bool isDictionaryOpened = false;

        public bool IsLayoutAdjustment = true;
        public double TEXTBOX_FOCUS_THICKNESS = 5.0;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        private static extern int GetDeviceCaps(
             IntPtr hdc, // handle to DC

             int nIndex // index of capability
             );

        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetFileInfo", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        public LandscapeLayoutControl landscapeLayoutControl
        {
            get;
            set;
        }

        public PortraitLayoutUserControl portaitLayoutUserControl
        {
            get;
            set;
        }

        public SmartPhoneDirectControl smartPhoneDirectControl
        {
            get;
            set;
        }


        public System.Windows.Window MainWindow
        {
            get;
            set;
        }

        public System.Windows.Window ShortcutkeyAssistWindow
        {
            get;
            set;
        }

        public static PageManager Instance
        {
            get
            {
                return pageManager;
            }
        }

        public bool IsImeAssistStart
        {
            get;
            set;
        }

        public bool IsLandscapeLayout
        {
            get;
            set;
        }

        public bool IsDirectIme
        {
            get;
            set;
        }

        private PageManager()
        {
        }

        /// <summary>
        /// SHGetFileInfo fills shinfo.hIcon; the struct size is passed so the API knows which
        /// layout it writes into. If the call fails, hIcon keeps its default IntPtr.Zero and that
        /// value is what reaches Icon.FromHandle.
        /// </summary>
        public static System.Drawing.Icon GetFileIcon(string filePath)
        {
            SHFILEINFO shinfo = new SHFILEINFO();

            SHGetFileInfo(filePath, 0, ref shinfo, (uint)System.Runtime.InteropServices.Marshal.SizeOf(shinfo), SHGFI_ICON);

            var icon = System.Drawing.Icon.FromHandle(shinfo.hIcon);

            return icon;
        }

        /// <summary>
        /// Requires the layout control matching IsLandscapeLayout to be set; this method does not
        /// touch the other one.
        /// </summary>
        public void AddSubPage(System.Windows.Controls.Control control)
        {
           {
                if (IsLandscapeLayout)
                {
                    landscapeLayoutControl.AddSubPage(control);
                }
                else
                {
                    portaitLayoutUserControl.AddSubPage(control);
                }
            }

        }

        /// <summary>
        /// Same routing rule as AddSubPage, so the control must have been added through the same
        /// layout.
        /// </summary>
        public void RemoveSubPage(System.Windows.Controls.Control control)
        {
            {
                if (IsLandscapeLayout)
                {
                    landscapeLayoutControl.RemoveSubPage(control);
                }
                else
                {
                    portaitLayoutUserControl.RemoveSubPage(control);
                }
            }
            }

        /// <summary>
        /// 画面上のサブページを全て削除します。
        /// （ランドスケープモードのみ）
        /// </summary>
        public void RemoveAllSubPage()
        {
            if (IsLandscapeLayout)
            {
                landscapeLayoutControl.RemoveAllSubPage();
            }
        }

        /// <summary>
        /// Does nothing while an IME page is already open, so repeated calls neither stack panels
        /// nor overwrite the saved input mode. imeAssistControl must be set before the first call.
        /// </summary>
        public void AddImePage()
        {
            if (IsImeAssistStart==false)
            {
                IsImeAssistStart=true;
                ImeStrinigInputMode = VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode;

                imeAssistControl.ResetControl();

                if (IsLandscapeLayout)
                {
                    landscapeLayoutControl.AddImePage(imeAssistControl);
                }
                else
                {
                    portaitLayoutUserControl.AddImePage(imeAssistControl);
                }
            }
        }

        /// <summary>
        /// Unlike AddImePage, this also turns on direct mode and clears FocusTextBox and SpaceGrid,
        /// so targets from an earlier session are not reused; SetFocusTextbox stores new ones only
        /// while IsDirectIme is true.
        /// </summary>
        public void AddDirectImePage(bool isDictionaryOpen = true)
        {
            if (IsImeAssistStart == false)
            {
                this.isDictionaryOpenOperation = isDictionaryOpen;
                if (isDictionaryOpen && !this.isDictionaryOpened)
                {
                    // The library is opened off the UI thread, and the setup below runs at once
                    // without waiting for it. isDictionaryOpened flips to true only when the open
                    // returns, and no second open is started while it is already true.
                    System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                    bw.DoWork += ((o, evt) => {
                        DeviceControls.ImeAssistSetting.OpenConversionLibrary();
                        this.isDictionaryOpened = true;
                    });
                    bw.RunWorkerAsync();
                }

                IsImeAssistStart = true;
                IsDirectIme = true;
                FocusTextBox = null;
                SpaceGrid = null;
                ImeStrinigInputMode = VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode;
                // Every mode other than DIRECT is forced to EDIT while the direct page is open; the
                // earlier mode was saved just above so it can be put back.
                if (VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode == VmControls.EditType.DIRECT)
                {
                    VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode = VmControls.EditType.DIRECT;
                }
                else
                {
                    VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode = VmControls.EditType.EDIT;
                }

                imeAssistControl.ResetControl();

                if (IsLandscapeLayout)
                {
                    landscapeLayoutControl.AddDirectImePage(imeAssistControl);
                }
                else
                {
                    portaitLayoutUserControl.AddDirectImePage(imeAssistControl);
                }
            }
        }

        /// <summary>
        /// CollapsedSpaceGrid must run before IsDirectIme is cleared, since it acts only while
        /// direct mode is on. The saved input mode is restored only when imeAssistControl exists;
        /// otherwise only IsImeAssistStart is reset.
        /// </summary>
        public void RemoveDirectImePage()
        {
            CollapsedSpaceGrid();
            IsImeAssistStart = false;

            if (imeAssistControl != null)
            {
                if (this.isDictionaryOpened && this.isDictionaryOpenOperation)
                {
                    DeviceControls.ImeAssistSetting.CloseConversionLibrary();
                    this.isDictionaryOpened = false;
                    this.isDictionaryOpenOperation = false;
                }
                IsDirectIme = false;
                VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode = ImeStrinigInputMode;
                imeAssistControl.CloseBeforeProc();

                if (IsLandscapeLayout)
                {
                    landscapeLayoutControl.RemoveDirectImePage(imeAssistControl);
                }
                else
                {
                    portaitLayoutUserControl.RemoveDirectImePage(imeAssistControl);
                }
            }
        }

        /// <summary>
        /// In landscape the page leaves through the direct or normal path depending on IsDirectIme.
        /// In portrait, IsDirectIme and the default input mode are left as they are.
        /// </summary>
        public void RemoveImePage()
        {
            CollapsedSpaceGrid();
            IsImeAssistStart = false;
            imeAssistControl.CloseBeforeProc();
            if (this.isDictionaryOpened && this.isDictionaryOpenOperation)
            {
                DeviceControls.ImeAssistSetting.CloseConversionLibrary();
                this.isDictionaryOpened = false;
                this.isDictionaryOpenOperation = false;
            }

            if (IsLandscapeLayout)
            {
                if (IsDirectIme)
                {
                    IsDirectIme = false;
                    VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode = ImeStrinigInputMode;
                    landscapeLayoutControl.RemoveDirectImePage(imeAssistControl);
                }
                else
                {
                    landscapeLayoutControl.RemoveImePage(imeAssistControl);
                }
            }
            else
            {
                portaitLayoutUserControl.RemoveImePage(imeAssistControl);
            }
        }

        /// <summary>
        /// Shows the panel through the same layout call as AddDirectImePage, but leaves
        /// IsDirectIme, FocusTextBox, SpaceGrid and the default input mode unchanged, so the focus
        /// helpers stay inactive.
        /// </summary>
        public void AddImeNoAnimation(bool isDictionaryOpen = true)
        {
            if (IsImeAssistStart == false)
            {
                this.isDictionaryOpenOperation = isDictionaryOpen;
                if (isDictionaryOpen && !this.isDictionaryOpened)
                {
                    System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                    bw.DoWork += ((o, evt) => {
                        DeviceControls.ImeAssistSetting.OpenConversionLibrary();
                        this.isDictionaryOpened = true;
                    });
                    bw.RunWorkerAsync();
                }

                IsImeAssistStart = true;
                ImeStrinigInputMode = VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode;

                imeAssistControl.ResetControl();

                if (IsLandscapeLayout)
                {
                    landscapeLayoutControl.AddDirectImePage(imeAssistControl);
                }
                else
                {
                    portaitLayoutUserControl.AddDirectImePage(imeAssistControl);
                }
            }
        }

        public void RemoveImePageNoAnimation()
        {
            CollapsedSpaceGrid();
            IsImeAssistStart = false;
            imeAssistControl.CloseBeforeProc();
            if (this.isDictionaryOpened&&this.isDictionaryOpenOperation)
            {
                DeviceControls.ImeAssistSetting.CloseConversionLibrary();
                this.isDictionaryOpened = false;
                this.isDictionaryOpenOperation = false;
            }

            // Before the panel goes, the window is taken out of app bar docking and its
            // no-activate style is cleared if it is set.
            if (AppBarFunctions.IsAppBarRegistered == true)
            {
                AppBarFunctions.SetAppBar(Instance.MainWindow, ABEdge.None);
            }
            if (IsWindowNoActive())
            {
                ReleaseWindowNoActive();
            }

            if (IsLandscapeLayout)
            {                
                // Outside direct mode the library is closed here without looking at the two
                // dictionary flags.
                if (IsDirectIme == false)
                {
                    DeviceControls.ImeAssistSetting.CloseConversionLibrary();
                }
                IsDirectIme = false;
                VmControls.ImeAssistViewModel.Instance.DefaultStringInputMode = ImeStrinigInputMode;
                landscapeLayoutControl.RemoveDirectImePage(imeAssistControl);
                // Makes the parent grid, close button and slide image visible after the panel is
                // removed.
                landscapeLayoutControl.ParentGrid.Visibility = System.Windows.Visibility.Visible;
                landscapeLayoutControl.SetCloseButton(Visibility.Visible);
                landscapeLayoutControl.SetSlideImage(Visibility.Visible);
            }
            else
            {
                portaitLayoutUserControl.RemoveImePage(imeAssistControl);
            }
        }

        /// <summary>
        /// In portrait the control argument is not used: a separate window sized 640 by 1600 is
        /// shown instead, and RemoveLargeSubPage hides it again.
        /// </summary>
        public void AddLargeSubPage(System.Windows.Controls.Control control)
        {
            if (IsLandscapeLayout)
            {
                landscapeLayoutControl.AddLargeSubPage(control);
            }
            else
            {
                ShortcutkeyAssistWindow.Width = 640;
                ShortcutkeyAssistWindow.Height = 1600;
                this.ShortcutkeyAssistWindow.Show();
            }
        }
        /// <summary>
        /// In portrait this pair hosts the control inside the portrait layout rather than a
        /// separate window; both loading overlays go through it.
        /// </summary>
        public void AddLargeSubPage2(System.Windows.Controls.Control control)
        {
            if (IsLandscapeLayout)
            {
                landscapeLayoutControl.AddLargeSubPage(control);
            }
            else
            {
                portaitLayoutUserControl.AddLargeSubPage2(control);
            }
        }

        public void RemoveLargeSubPage(System.Windows.Controls.Control control)
        {
            if (IsLandscapeLayout)
            {
                landscapeLayoutControl.RemoveLargeSubPage(control);
            }
            else
            {
                this.ShortcutkeyAssistWindow.Hide();
            }
        }

        public void RemoveLargeSubPage2(System.Windows.Controls.Control control)
        {
            if (IsLandscapeLayout)
            {
                landscapeLayoutControl.RemoveLargeSubPage(control);
            }
            else
            {
                portaitLayoutUserControl.RemoveLargeSubPage2(control);
            }
        }

        /// <summary>
        /// A new LoadingControl is created only when neither overlay exists, but the counter rises
        /// on every call, even when a message overlay blocked creation. Example: two calls leave
        /// loadingStack at 2 with one control shown.
        /// </summary>
        public void AddLoadingPage()
        {
            if (loadingControl == null && loadingmessageBoxControl == null)
            {
                loadingControl = new LoadingControl();
                this.AddLargeSubPage2(loadingControl);
            }
            loadingStack++;
        }


        /// <summary>
        /// Shown only when no overlay exists, and never counted in loadingStack;
        /// RemoveLoadingMessagePage takes it down, not RemoveLoadingPage. Buttons are collapsed so
        /// only the loading indicator and text show.
        /// </summary>
        public void AddLoadingMessagePage(string title, string description)
        {
            if (loadingControl == null && loadingmessageBoxControl == null)
            {
                loadingmessageBoxControl = new MessageBoxControl();
                loadingmessageBoxControl.SetText(title, description);
                loadingmessageBoxControl.Loading.Visibility = System.Windows.Visibility.Visible;
                loadingmessageBoxControl.CollapseAllButtons();

                loadingmessageBoxControl.MessageTitleTextBlock.Margin = new Thickness(10, 0, 0, 0);
                loadingmessageBoxControl.MessageBoxPosition.MinHeight = 100;
                loadingmessageBoxControl.MessageBoxPosition.Margin = new Thickness(60, 0, 40, 0);

                PageManager.Instance.AddLargeSubPage2(loadingmessageBoxControl);
            }
        }

        /// <summary>
        /// ローディングコントロールを削除
        /// </summary>
        public void RemoveLoadingPage()
        {
            // Trace: from 2 a call gives 1 and keeps the control; from 1 it gives 0 and removes
            // it; at 0 or below it only clamps to 0, so extra calls change nothing.
            if (loadingStack >= 2)
            {
                loadingStack--;
            }
            else if (loadingStack <= 0)
            {
                loadingStack = 0;
            }
            else
            {
                loadingStack = 0;
               
                if (loadingControl != null)
                {
                    this.RemoveLargeSubPage2(loadingControl);
                }
                loadingControl = null;
            }
        }

        /// <summary>
        /// 完了通知同期エラー時のメッセージ削除
        /// </summary>
        public void RemoveLoadingMessagePage()
        {
            // The field is cleared whether or not a box existed, so a new message overlay can be
            // added afterwards.
            if (this.loadingmessageBoxControl != null)
            {
                this.loadingmessageBoxControl.CommandClose();
            }
            this.loadingmessageBoxControl = null;
        }

        public bool IsLoadingPageActive()
        {
            if (loadingControl == null) { return false; } else { return true; }
        }

        public void CopySubPage(LandscapeLayoutControl source, PortraitLayoutUserControl dest)
        {


        }

        public void CloseMainWindow()
        {
            MainWindow.Close();
        }

        /// <summary>
        /// Closes when visible unless bForceShow is set; otherwise it prepares the active layout
        /// and makes the window visible. toggleButtonId 0 selects the scene toggle and any other
        /// value the admin toggle; portrait ignores it.
        /// </summary>
        public void ToggleMainWindow(bool bForceShow, int toggleButtonId = 0)
        {
            if (MainWindow.IsVisible && !bForceShow)
            {
                MainWindow.Close();
            }
            else
            {
                if (IsLandscapeLayout)
                {
                    landscapeLayoutControl.ShowSceneHelp();
                    landscapeLayoutControl.SetDisplayPosition();
                    if (toggleButtonId == 0)
                    {
                        landscapeLayoutControl.SetSceneToggleButton();
                    }
                    else
                    {
                        landscapeLayoutControl.SetAdminToggleButton();
                    }
                }
                else
                {
                    portaitLayoutUserControl.SetSceneToggleButton();
                }
                MainWindow.Visibility = System.Windows.Visibility.Visible;
            }

        }

        /// <summary>
        /// Calls landscapeLayoutControl without checking IsLandscapeLayout, so that control must be
        /// set.
        /// </summary>
        public void SetLinkedImage()
        {
            landscapeLayoutControl.SetLinkedImage();
        }

        public void RemoveLinkedImage()
        {
            landscapeLayoutControl.RemoveLinkedImage();
        }

        /// <summary>
        /// Returns the panel rectangle in device-independent units. TransformFromDevice scales
        /// device pixels to DIPs: at 150% scaling M11 is about 0.667, so a 1920-pixel width becomes
        /// 1280. PresentationSource.FromVisual gives null until MainWindow has a presentation
        /// source, so call this only after the window is shown.
        /// </summary>
        public Rect CalcWindowSize()
        {
            double left = 0;
            double top = 0;
            double height = 0;
            double width = 0;

            //  Width Size Get
            System.Drawing.Rectangle DmResolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            System.Drawing.Rectangle WaResolution = System.Windows.Forms.Screen.GetWorkingArea(DmResolution);
            Matrix matrix = PresentationSource.FromVisual(MainWindow).CompositionTarget.TransformFromDevice;

            // DisplayPosition 1 selects the branches that measure from the work area's left edge;
            // other values measure from its right edge. In landscape, value 0 also rounds left up
            // rather than down.
            int dp = VmControls.EnvironmentSettingModelView.Instance.DisplayPosition;

            if (IsLandscapeLayout)
            {
                double GetHeight = 0.0;
                VmControls.DisplaySize DispSize = DeviceControls.StartupApi.GetDisplaySize();
                double multi = 0.0;
                // multi relates the display size to the primary screen's pixel width, using
                // DispSize.Width when the screen is wider than tall and DispSize.Height otherwise.
                if (DmResolution.Width > DmResolution.Height)
                {
                    multi = DispSize.Width / DmResolution.Width;
                    

                }
                else
                {
                    multi = DispSize.Height / DmResolution.Width;
                }

                // Dividing by multi turns the fixed size into screen pixels; e.g. if multi were
                // 0.5, GetHeight is 107.5 and, with M11 at 1, height rounds up to 108.
                GetHeight = 53.75 / multi;

                height = Math.Ceiling((GetHeight) * matrix.M11);
                // In landscape the panel is a vertical strip: width holds its length, taken from
                // the work area height, and height holds the strip thickness, which is then used
                // to offset left. The two trade places in the rectangle returned below.
                width = Math.Ceiling(WaResolution.Height * matrix.M22);
                top = Math.Floor(WaResolution.Top* matrix.M22);

                if (Instance.IsImeAssistStart == true)
                {
                    if(AppBarFunctions.IsAppBarRegistered == true)
                    {
                        //  AppBar inner Left Around
                        double getLeftAround = height / matrix.M11;
                        if (dp == 1)
                        {
                            // When the work area's left edge equals that thickness, left is 0;
                            // otherwise left is the left edge minus the thickness, e.g. Left 300
                            // and thickness 108 at M11 1 give 192.
                            if (WaResolution.Left == (int)getLeftAround)
                            {
                                left = 0.0;
                            }
                            else 
                            {
                                left = (WaResolution.Left * matrix.M11) - (getLeftAround * matrix.M11);
                            }
                        }
                        else
                        {
                            //  AppBar inner Right Around
                            if (WaResolution.Left == 0)
                            {
                                // Reduces to WaResolution.Width * M11, because getLeftAround * M11
                                // equals height; e.g. a 1812-pixel work area at M11 1 gives left
                                // 1812, at its right edge.
                                left = (DmResolution.Width * matrix.M11) - height - ((DmResolution.Width * matrix.M11) - ((WaResolution.Width + getLeftAround)* matrix.M11));
                            }
                            else
                            {
                                left = ((WaResolution.Width + WaResolution.Left) * matrix.M11) ;
                            }
                        }
                    }
                    else
                    {
                        if (dp == 1)
                        {
                            // Places the strip its own thickness to the left of x 0, e.g. -108.
                            left = 0 - height;
                        }
                        else if (IsDirectIme == true)
                        {
                            if (WaResolution.Left == 0)
                            {
                                left = (WaResolution.Width * matrix.M11) - height;
                            }
                            else
                            {
                                left = ((WaResolution.Width + WaResolution.Left) * matrix.M11) - height;
                            }
                        }
                        else
                        {
                            if (WaResolution.Left == 0)
                            {
                                // The height terms cancel, so this reduces to WaResolution.Width *
                                // M11: the strip starts at the work area's right edge rather than
                                // a thickness inside it, as in the non-IME branch.
                                left = (DmResolution.Width * matrix.M11) - height - ((DmResolution.Width * matrix.M11) - ((WaResolution.Width * matrix.M11) + height));
                            }
                            else
                            {
                                left = ((WaResolution.Width + WaResolution.Left) * matrix.M11) - height;
                            }
                        }
                    }
                }
                else
                {
                    if (dp == 1)
                    {
                        left = (WaResolution.Left) * matrix.M11;
                    }
                    else if (WaResolution.Left == 0)
                    {
                        left = (WaResolution.Width * matrix.M11) - height;
                    }
                    else
                    {
                        left = ((WaResolution.Width + WaResolution.Left) * matrix.M11) - height;
                    }
                }

                if (dp == 0)
                {
                    left = Math.Ceiling(left);
                }
                else
                {
                    left = Math.Floor(left);
                }
            }
            else
            {
                double GetWidth = 0.0;
                    VmControls.DisplaySize DispSize = DeviceControls.StartupApi.GetDisplaySize();
                    // Portrait divides DispSize.Width by the screen height, and the resulting
                    // thickness becomes height, scaled by M22; e.g. multi 0.5 gives GetWidth
                    // 161.25.
                    double multi = DispSize.Width / DmResolution.Height;
                    
                    GetWidth = 80.625 / multi;
                    height = GetWidth * matrix.M22;
                    // Full screen width less the part outside the work area, e.g. 1080 wide with a
                    // 1000 work area at scale 1 gives 1000.
                    width = (DmResolution.Width * matrix.M11)  - ((DmResolution.Width - WaResolution.Width) * matrix.M22);

                if (Instance.IsImeAssistStart == true)
                {
                    if (AppBarFunctions.IsAppBarRegistered == true)
                    {
                        double getTopAround = height / matrix.M22;
                        // Both IME branches reduce to WaResolution.Height * M22, putting the panel
                        // just below the work area; without IME it sits inside, e.g. work area
                        // 1040 and height 100 give top 940.
                        top = (DmResolution.Height * matrix.M22) - (height) - ((DmResolution.Height * matrix.M22) -  ((WaResolution.Height + getTopAround) * matrix.M22));
                    }
                    else
                    {
                        //  縦置       
                        top = (DmResolution.Height * matrix.M22) - (height) - ((DmResolution.Height * matrix.M22) - ((WaResolution.Height * matrix.M22) + height));
                    }

                }
                else
                {
                    top = (WaResolution.Height * matrix.M22) - height;
                }
                left = 0;
            }

            // WPF's Rect constructor throws when width or height is negative.
            Rect area = IsLandscapeLayout ? new Rect(left, top, height, width) : new Rect(left, top, width, height);
            return area;
        }

        /// <summary>
        /// WS_EX_NOACTIVATE keeps clicks from making the window the foreground window; the handle
        /// is only non-zero once MainWindow has been created.
        /// </summary>
        public void SetWindowNoActive()
        {
            IntPtr handle = new WindowInteropHelper(MainWindow).Handle;
            SetWindowLong(handle, GWL_EXSTYLE, GetWindowLong(handle, GWL_EXSTYLE) | WS_EX_NOACTIVATE);
        }

        public void ReleaseWindowNoActive()
        {
            IntPtr handle = new WindowInteropHelper(MainWindow).Handle;
            // XOR flips the bit, so it clears the style only when it is set;
            // RemoveImePageNoAnimation checks IsWindowNoActive first.
            SetWindowLong(handle, GWL_EXSTYLE, GetWindowLong(handle, GWL_EXSTYLE) ^ WS_EX_NOACTIVATE);
        }

        public bool IsWindowNoActive()
        {
            IntPtr handle = new WindowInteropHelper(MainWindow).Handle;
            int exStyle = GetWindowLong(handle, GWL_EXSTYLE) & WS_EX_NOACTIVATE;

            if (exStyle == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Forwards to the landscape layout whatever the current layout is.
        /// </summary>
        public double GetImeAssistPosY()
        {
            return landscapeLayoutControl.GetImeAssistPosY();
        }

        public void GetSceneList()
        {
            if (IsLandscapeLayout)
            {
                landscapeLayoutControl.GetSceneList();
            }
        }

        /// <summary>
        /// 画面解像度取得
        /// </summary>
        /// <returns></returns>
        public Rect GetDeviceScreenSize()
        {
            Rect clrDevice = new Rect(0, 0, 0, 0);

            int intWidth = 0;
            int intHeight = 0;

            // Reads the desktop size in physical pixels from the screen device context, unaffected
            // by DPI scaling; the HDC is released before the Graphics object is disposed, as
            // GetHdc requires.
            using (System.Drawing.Graphics graphicsObject = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr hdc = graphicsObject.GetHdc();
                intWidth = GetDeviceCaps(hdc, (int)DeviceCap.DESKTOPHORZRES);
                intHeight = GetDeviceCaps(hdc, (int)DeviceCap.DESKTOPVERTRES);
                graphicsObject.ReleaseHdc();

                clrDevice.Width = intWidth;
                clrDevice.Height = intHeight;
            }

            return clrDevice;
        }

        /// <summary>
        /// Stores the targets only in direct mode; otherwise the call is ignored and any earlier
        /// targets stay.
        /// </summary>
        public void SetFocusTextbox(System.Windows.Controls.TextBox inTexBox, System.Windows.Controls.Grid inSpaceGrid = null)
        {
            if (IsDirectIme == true)
            {
                FocusTextBox = inTexBox;
                SpaceGrid = inSpaceGrid;
            }
        }

        public void StayFocusTextbox()
        {
            if (IsDirectIme == true && FocusTextBox != null)
            {
                FocusTextBox.Focus();
            }
        }

        public void CollapsedSpaceGrid()
        {
            if (IsDirectIme == true && SpaceGrid != null)
            {
                SpaceGrid.Visibility = Visibility.Collapsed;
            }
        }

        //HowToFlgセット・ゲットはUiControls.PageManager Classのものを呼ぶこと

        // Howtoフラグ (シーン)

        private uint _HowToFlg;

        /// <summary>
        /// The setter writes to the settings object only when the value changes; nothing is
        /// persisted until SaveHowToFlg.
        /// </summary>
        public uint HowToFlg
        {
            get
            {
                return _HowToFlg;
            }
            set
            {
                if (_HowToFlg != value)
                {
                    _HowToFlg = value;
                    UiControls.Properties.Settings.Default.howToFlgScene = value;
                }
            }
        }

        /// <summary>
        /// HowToFlg値をメモリにリストア
        /// </summary>
        public void RestoreHowToFlg()
        {
            // Loads the stored value straight into the field, bypassing the setter so the settings
            // object is not rewritten.
            _HowToFlg = UiControls.Properties.Settings.Default.howToFlgScene;
        }

        /// <summary>
        /// HowToFlg値を保存
        /// </summary>
        public void SaveHowToFlg()
        {
            UiControls.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// HowToFlg値をクリアして保存
        /// </summary>
        public void ClearHowToFlg()
        {
            // Going through the setter puts 0 into the settings object before Save writes it; when
            // the flag is already 0 the setter does nothing, but Save still runs.
            HowToFlg = 0;
            SaveHowToFlg();
        }

        /// <summary>
        /// HowToを表示する必要があるか確認
        /// </summary>
        /// <param name="bitId">ビットID</param>
        /// <returns>
        /// true 必要
        /// false 必要なし
        /// </returns>
        public bool NeedShow(Howto.PageBitId bitId)
        {
            // A cleared bit means the how-to is still needed. Example: flags 5 (binary 101) give
            // (5 >> 1) & 1 = 0 for bit 1, so true, and 1 for bit 2, so false. C# masks a uint
            // shift count to its low five bits, so bit 32 reads bit 0.
            return ((_HowToFlg >> (int)bitId) & 1) == 0;
        }
    }
}
