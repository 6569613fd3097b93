/*
 * Links this PC with a smartphone in three modes (meeting, photo import and shared connection),
 * using NFC or a QR code. The button handlers run an LTE sharing check, switch the radios on, and
 * then start NFC receive or a soft AP through chains of BackgroundWorkers. The static
 * SmartphoneDirect events bring AP information, import ends and errors back into the control.
 * Screen switches go through setVisibillityVisible, which sets one Visibility property on the
 * shared SmartphoneDirectViewModel singleton, and a PropertyChanged handler keeps
 * SharedDatas.IsLinkUsed in step with the menu. Failures are raised on the static
 * ConnectErrorEvent, whose handler shows a message box that returns to the menu when closed.
 * Instance fields hold the SSID and key shown to the user and handed to the phone, the current
 * AppMode, the two long-running workers, and flags for the radios and NFC receive this control
 * started.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Sn1Settings.Common;
using VmControls;
using DeviceControls;
using LanguageResources.Properties;
using LanguageResources;
using System.IO;

namespace UiControls
{
    /// <summary>
    /// SmartPhoneDirectControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SmartPhoneDirectControl : UserControl
    {
        //ロガー
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 最低プリントドライブ残量(バイト)
        /// 【残量設定の最低値】
        /// 　瞬間的にプリントドライブを使う機能が存在するので100MB
        /// </summary>
        private static readonly long MIN_FREESPACE = 104857600;

        /// <summary>
        /// 各処理モードで動作しているか判定
        /// </summary>
        private AppMode ProcessMode;

        /// <summary>
        /// 会議モード開始時にAp情報受信処理するスレッド。
        /// </summary>
        private BackgroundWorker meetingWorker;

        /// <summary>
        /// 写真取込モード開始時にAp情報受信処理するスレッド。
        /// </summary>
        private BackgroundWorker photoImportWorker;

        /// <summary>
        /// Force Nfc ON Flag
        /// </summary>
        private bool IsForceNfcOn = false;

        /// <summary>
        /// Force Wifi ON Flag
        /// </summary>
        private bool IsForceWifiOn = false;

        /// <summary>
        /// Nfc起動フラグ
        /// </summary>
        private bool IsStartNFCReceive = false;

        /// <summary>
        /// 通知するSSID
        /// </summary>
        private string SSID = string.Empty;

        /// <summary>
        /// 通知するセキュリティキー
        /// </summary>
        private string SecurityPassword = string.Empty;

        /// <summary>
        /// スマートフォンダイレクトの再起動を促すメッセージ。
        /// </summary>
        public static MessageBoxControl RestartWifiMessageBoxControl;

        /// <summary>
        /// 共有接続エラーイベント。
        /// </summary>
        public static event EventHandler<ConnectErrorEventArgs> ConnectErrorEvent;

        /// <summary>
        /// 共有接続エラーイベントを発生させるメソッド。
        /// </summary>
        protected static void OnRaiseConnectErrorEvent(ConnectErrorEventArgs e)
        {
            // Copying the static event into a local before the null test means a handler removed
            // on another thread between the test and the call cannot leave a null delegate to
            // invoke; with no subscriber the error is simply dropped and no message appears.
            EventHandler<ConnectErrorEventArgs> handler = ConnectErrorEvent;
            if (handler != null)
            {
                // The sender is null because the event is static and raised from static context;
                // the handler in this control reads only e.ErrorCode.
                handler(null, e);
            }
        }

        /// <summary>
        /// デバッグメッセージ出力用メソッドです
        /// </summary>
        /// <param name="s">出力メッセージ</param>
        public static void PrintDebugMessage(string s)
        {
            // Writes through the class logger at Debug level, so the ApInfoEvent trace appears
            // only when the log4net configuration enables Debug output for this type.
            logger.Debug(s);
        }
        /// <summary>
        /// 共有接続　入力画面コンストラクタ。
        /// </summary>
        public SmartPhoneDirectControl()
        {
            //　対象フォルダがない場合は作成する
            //　【作成先】
            //　マイピクチャ\QuickAgent
            //　マイビデオ\QuickAgent
            //　マイミュージック\QuickAgent
            //　マイドキュメント\QuickAgent
            string folderPathForCheck = System.IO.Path.Combine(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures),
                "QuickAgent");
            // Every QuickAgent folder must exist before the first screen appears, because the
            // folder buttons and the photo-folder error messages point at these paths;
            // Directory.Exists plus CreateDirectory does nothing if the folder is already there.
            if (!System.IO.Directory.Exists(folderPathForCheck))
            {
                // CreateDirectory builds any missing folders along the combined path, so one call
                // is enough to create the QuickAgent subfolder.
                System.IO.Directory.CreateDirectory(folderPathForCheck);
            }
            // The same variable is reused for the videos folder; the four blocks differ only in
            // the SpecialFolder value, and they match the four folders the Open...FolderButton
            // handlers open.
            folderPathForCheck = System.IO.Path.Combine(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos),
                "QuickAgent");
            if (!System.IO.Directory.Exists(folderPathForCheck))
            {
                System.IO.Directory.CreateDirectory(folderPathForCheck);
            }
            folderPathForCheck = System.IO.Path.Combine(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic),
                "QuickAgent");
            if (!System.IO.Directory.Exists(folderPathForCheck))
            {
                System.IO.Directory.CreateDirectory(folderPathForCheck);
            }
            // SpecialFolder.Personal is the user's documents folder; its QuickAgent subfolder is
            // the one OpenOtherFolderButton_Click opens.
            folderPathForCheck = System.IO.Path.Combine(
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                "QuickAgent");
            if (!System.IO.Directory.Exists(folderPathForCheck))
            {
                System.IO.Directory.CreateDirectory(folderPathForCheck);
            }
            // InitializeComponent must run before any named element (ContentGrid, the buttons,
            // ScrollViewer1) is touched below, or those fields are still null.
            InitializeComponent();
            // While a link is already running (IsProcessed true), the handlers and the LinkSelect
            // screen are left as they are so that a newly built control does not reset a session
            // in progress.
            if (!SmartphoneDirectViewModel.Instance.IsProcessed)
            {
                // Each handler is removed before it is added, so building the control more than
                // once leaves exactly one subscription per event on the static SmartphoneDirect
                // events.
                SmartphoneDirect.NfcTouchedEvent -= SmartphoneDirect_NfcTouchedEvent;
                // NfcTouchedEvent starts the NFC link, and ApInfoEvent then delivers the AP
                // details that start a meeting or a photo import; the other four events report the
                // end of an import and errors.
                SmartphoneDirect.NfcTouchedEvent += SmartphoneDirect_NfcTouchedEvent;
                SmartphoneDirect.ApInfoEvent -= SmartphoneDirect_ApInfoEvent;
                SmartphoneDirect.ApInfoEvent += SmartphoneDirect_ApInfoEvent;
                SmartphoneDirect.PhotoImportEndEvent -= SmartphoneDirect_PhotoImportEndEvent;
                SmartphoneDirect.PhotoImportEndEvent += SmartphoneDirect_PhotoImportEndEvent;
                SmartphoneDirect.PhotoImportRecieveErrorEvent -= SmartphoneDirect_PhotoImportRecieveErrorEvent;
                SmartphoneDirect.PhotoImportRecieveErrorEvent += SmartphoneDirect_PhotoImportRecieveErrorEvent;
                SmartphoneDirect.SoftApErrorEvent -= SmartphoneDirect_SoftApErrorEvent;
                SmartphoneDirect.SoftApErrorEvent += SmartphoneDirect_SoftApErrorEvent;
                SmartphoneDirect.MeetingErrorEvent -= SmartphoneDirect_MeetingErrorEvent;
                SmartphoneDirect.MeetingErrorEvent += SmartphoneDirect_MeetingErrorEvent;

                // This instance's PropertyChanged handler is attached further down, so this first
                // switch to LinkSelect does not run its IsLinkUsed and linked-image update.
                setVisibillityVisible(ScreenType.LinkSelect);
                // NFC is the default link mode; MeetingEndProcess and PhotoImportEndProcess call
                // EndNFCRecive only while CurrentLinkMode is NFC, and the QR buttons change it to
                // QRCode.
                SmartphoneDirectViewModel.Instance.CurrentLinkMode = LinkMode.NFC;
                //Nfc上での共有エラーイベントの処理を追加
                ConnectErrorEvent -= SmartPhoneDirectControl_ConnectErrorEvent;
                // Because ConnectErrorEvent is static, this subscription lets any path in this
                // control, including worker threads, raise an error that this instance then shows
                // through its own Dispatcher.
                ConnectErrorEvent += SmartPhoneDirectControl_ConnectErrorEvent;
            }
            // Portrait layout only: side margins of 100 and right-aligned buttons with a 20-pixel
            // inset; landscape keeps the XAML layout.
            if (!PageManager.Instance.IsLandscapeLayout)
            {
                // Thickness takes left, top, right and bottom, so the grid gets 100 on each side
                // and nothing above or below.
                ContentGrid.Margin = new Thickness(100, 0, 100, 0);
                StartMeetingNFCButton.HorizontalAlignment = HorizontalAlignment.Right;
                // Each button gets Thickness(0,0,20,20), which is 20 from the right edge and 20
                // from the bottom; this works together with the right alignment set on the line
                // before.
                StartMeetingNFCButton.Margin = new Thickness(0,0,20,20);
                PhotoImportSelectNFCButton.HorizontalAlignment = HorizontalAlignment.Right;
                PhotoImportSelectNFCButton.Margin = new Thickness(0, 0, 20, 20);
                ConnectSelectButton.HorizontalAlignment = HorizontalAlignment.Right;
                ConnectSelectButton.Margin = new Thickness(0, 0, 20, 20);
                MeetingHostButton.HorizontalAlignment = HorizontalAlignment.Right;
                MeetingHostButton.Margin = new Thickness(0, 0, 20, 20);
                EndMeetingButton.HorizontalAlignment = HorizontalAlignment.Right;
                EndMeetingButton.Margin = new Thickness(0, 0, 20, 20);
                EndChildMeetingButton.HorizontalAlignment = HorizontalAlignment.Right;
                EndChildMeetingButton.Margin = new Thickness(0, 0, 20, 20);
                PhotoImportEndButton.HorizontalAlignment = HorizontalAlignment.Right;
                PhotoImportEndButton.Margin = new Thickness(0, 0, 20, 20);
                ConnectStartButton.HorizontalAlignment = HorizontalAlignment.Right;
                ConnectStartButton.Margin = new Thickness(0, 0, 20, 20);
                ConnectEndButton.HorizontalAlignment = HorizontalAlignment.Right;
                ConnectEndButton.Margin = new Thickness(0, 0, 20, 20);
            }
            // The view model is a shared singleton, so these resets and the DataContext assignment
            // below apply to every control bound to it.
            SmartphoneDirectViewModel.Instance.NetwrokConnectTerminalCount = "0";
            // ConnectComputerName is reset to a fixed label text on every construction, replacing
            // any name the shared view model held before.
            SmartphoneDirectViewModel.Instance.ConnectComputerName = "接続コンピュータ名";
            // Bindings inside ContentGrid resolve against the singleton from here on; this is how
            // the Visibility properties written by setVisibillityVisible reach the screen grids.
            ContentGrid.DataContext = SmartphoneDirectViewModel.Instance;
            // Removing the handler before adding it keeps one PropertyChanged subscription on the
            // singleton even when the control is built again.
            SmartphoneDirectViewModel.Instance.PropertyChanged -= SmartphoneDirectViewModel_PropertyChanged;
            // From here on SmartphoneDirectViewModel_PropertyChanged watches LinkSelectVisibility,
            // so later calls to setVisibillityVisible update IsLinkUsed and the linked image.
            SmartphoneDirectViewModel.Instance.PropertyChanged += SmartphoneDirectViewModel_PropertyChanged;
            // Each touch button is given the scroll viewer so a drag on the button can scroll the
            // list.
            StartMeetingNFCButton.SetScrollViewer(ScrollViewer1);
            StartMeetingQRButton.SetScrollViewer(ScrollViewer1);
            PhotoImportSelectNFCButton.SetScrollViewer(ScrollViewer1);
            PhotoImportSelectQRButton.SetScrollViewer(ScrollViewer1);
            ConnectSelectButton.SetScrollViewer(ScrollViewer1);
            QuickAgentLinkInstallButton.SetScrollViewer(ScrollViewer1);
            QuickAgentLinkInstallPhotoButton.SetScrollViewer(ScrollViewer1);
            DeviceControls.StartupApi.IsOceans();
            // The restart-Wi-Fi box is created once and kept in a static field, so that
            // SoftApErrorEvent codes -10 and -11 can add and remove the same instance.
            RestartWifiMessageBoxControl = new MessageBoxControl();     //Wifi再起動促すメッセージの準備。
            // With all buttons collapsed, this box can only be closed by the -11 code in
            // SmartphoneDirect_SoftApErrorEvent.
            RestartWifiMessageBoxControl.CollapseAllButtons();
            // SetText takes the title first and the content second, the same order used for the
            // error boxes in SmartPhoneDirectControl_ConnectErrorEvent.
            RestartWifiMessageBoxControl.SetText(
                                 LanguageResources.Properties.Resources.LINK_ALL_RESTART_WIFI_TITLE,
                                 LanguageResources.Properties.Resources.LINK_ALL_RESTART_WIFI_CONTENT);
        }

        //Visibility.Visibleにする画面を管理するenum
        private enum ScreenType
        {
            /// <summary>
            /// Each value maps to one Grid whose Visibility is bound to a property of the same name
            /// on the view model.
            /// </summary>
            LinkSelect,
            /// <summary>
            /// MeetingStartNFC, MeetingStartQR, PhotoImportStartNFC and PhotoImportStartQR are the
            /// waiting screens; IsEnableStartLinkUseApInfo accepts AP information only while one of
            /// them is visible.
            /// </summary>
            MeetingStartNFC,
            MeetingStartQR,
            MeetingEnd,
            MeetingChildEnd,
            PhotoImportStartNFC,
            PhotoImportStartQR,
            /// <summary>
            /// PhotoImportStart shows PhotoImportEnd as soon as the import is launched, before the
            /// soft AP worker or the import worker reports back.
            /// </summary>
            PhotoImportEnd,
            ConnectStart,
            ConnectEnd,
            /// <summary>
            /// Both install buttons show QuickAgentInstall once StartAndroidApp returns true.
            /// </summary>
            QuickAgentInstall
        }

        /// <summary>
        /// 表示する画面を管理する。
        /// 現在、指定した画面の時、フォーム全体のVisibilityがVisible、残りがCollapsedとなる。
        /// </summary>
        /// <param name="targetScreenType">表示する画面を指定するenum型。</param>
        private void setVisibillityVisible(ScreenType targetScreenType)
        {
            //まとめて非表示にする。
            SmartphoneDirectViewModel.Instance.LinkSelectVisibility = Visibility.Collapsed;
            // Every screen is collapsed first so that exactly one screen is visible when the
            // switch below ends.
            SmartphoneDirectViewModel.Instance.MeetingStartNFCVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.MeetingStartQRVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.MeetingEndVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.MeetingChildEndVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.PhotoImportStartNFCVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.PhotoImportStartQRVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.PhotoImportEndVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.ConnectStartVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.ConnectEndVisibility = Visibility.Collapsed;
            SmartphoneDirectViewModel.Instance.QuickAgentInstallVisibility = Visibility.Collapsed;

            // Only the property that matches targetScreenType is set back to Visible. For example,
            // setVisibillityVisible(ScreenType.PhotoImportEnd) leaves PhotoImportEndVisibility
            // Visible and the other ten Visibility properties Collapsed.
            switch (targetScreenType)
            {
                case ScreenType.LinkSelect:
                    SmartphoneDirectViewModel.Instance.LinkSelectVisibility = Visibility.Visible;
                    break;
                case ScreenType.MeetingStartNFC:
                    SmartphoneDirectViewModel.Instance.MeetingStartNFCVisibility = Visibility.Visible;
                    break;
                case ScreenType.MeetingStartQR:
                    SmartphoneDirectViewModel.Instance.MeetingStartQRVisibility = Visibility.Visible;
                    break;
                case ScreenType.MeetingEnd:
                    SmartphoneDirectViewModel.Instance.MeetingEndVisibility = Visibility.Visible;
                    break;
                case ScreenType.MeetingChildEnd:
                    SmartphoneDirectViewModel.Instance.MeetingChildEndVisibility = Visibility.Visible;
                    break;
                case ScreenType.PhotoImportStartNFC:
                    SmartphoneDirectViewModel.Instance.PhotoImportStartNFCVisibility = Visibility.Visible;
                    break;
                case ScreenType.PhotoImportStartQR:
                    SmartphoneDirectViewModel.Instance.PhotoImportStartQRVisibility = Visibility.Visible;
                    break;
                case ScreenType.PhotoImportEnd:
                    SmartphoneDirectViewModel.Instance.PhotoImportEndVisibility = Visibility.Visible;
                    break;
                case ScreenType.ConnectStart:
                    SmartphoneDirectViewModel.Instance.ConnectStartVisibility = Visibility.Visible;
                    break;
                case ScreenType.ConnectEnd:
                    SmartphoneDirectViewModel.Instance.ConnectEndVisibility = Visibility.Visible;
                    break;
                case ScreenType.QuickAgentInstall:
                    SmartphoneDirectViewModel.Instance.QuickAgentInstallVisibility = Visibility.Visible;
                    break;
                // An unknown value falls back to the selection menu, so the view is never left
                // with no screen shown.
                default:
                    SmartphoneDirectViewModel.Instance.LinkSelectVisibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Keeps SharedDatas.IsLinkUsed in step with the menu: any screen other than LinkSelect
        /// counts as a link in use.
        /// </summary>
        private void SmartphoneDirectViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only LinkSelectVisibility matters here, because setVisibillityVisible changes it on
            // every screen switch.
            if (e.PropertyName.Equals("LinkSelectVisibility"))
            {
                // メニュー画面に戻ったらリンク中にしない
                if (SmartphoneDirectViewModel.Instance.LinkSelectVisibility == Visibility.Visible)
                {
                    // Returning to the menu clears the in-use flag and removes the linked image,
                    // whichever path led back here.
                    SharedDatas.Instance.IsLinkUsed = false;
                    PageManager.Instance.RemoveLinkedImage();
                }
                else
                {
                    // Switching to any screen other than LinkSelect collapses LinkSelectVisibility
                    // and lands here. For example, setVisibillityVisible(ScreenType.MeetingEnd)
                    // from the menu sets IsLinkUsed true and calls SetLinkedImage, and the later
                    // switch back to LinkSelect takes the branch above.
                    SharedDatas.Instance.IsLinkUsed = true;
                    PageManager.Instance.SetLinkedImage();
                }
            }
        }

        /// <summary>
        /// 共有接続メインにて接続中にエラーが発生した時のメッセージを表示する。
        /// </summary>
        private void SmartPhoneDirectControl_ConnectErrorEvent(object sender, ConnectErrorEventArgs e)
        {
            // メッセージ作成
            string errorTitle = string.Empty;
            // Turns an error code into a title and message; codes not in the list fall through to
            // the generic alert.
            string errorMessage = string.Empty;
            // ErrorCode is an int, so each case casts a ConnectErrorEventType value.
            // UNEXPECTED_CONNECT_ERROR, which most catch blocks in this control raise, is not
            // among the cases; provided its value differs from the listed ones, it reaches the
            // default branch.
            switch (e.ErrorCode)
            {
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_WIFI_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_WIFI_ERROR_TITILE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_WIFI_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_NFC_RECIVE_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_NFC_RECEIVE_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_NFC_RECEIVE_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_START_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_START_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_QUIKC_AGENT_INSTALL_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_QUICKAGENT_INSTALL_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_QUICKAGENT_INSTALL_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_APCONNECT_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_APCONNECT_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_APCONNECT_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTE_WIFI_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_WIFI_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_WIFI_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_NFC_RECIVE_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTE_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_START_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_START_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_CONNECT_APCONNECT_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_CONNECT_APCONNECT_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_CONNECT_APCONNECT_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR1:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_TITLE;
                    // The four folder errors embed the failing save path in the message as
                    // <base\folder\>, one for each media type.
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT1 +
                                   @"<" + DeviceControls.PhotoImportManager.FolderPathPictures +
                                   @"\" + DeviceControls.PhotoImportManager.FolderNameForSave + @"\>" +
                                   LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT2;
                    break;
                // ERROR2 to ERROR4 repeat the pattern of ERROR1 with the videos, music and
                // documents paths. For a base path D:\Media and a save folder named Phone, the
                // text between the two resource strings would be <D:\Media\Phone\>.
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR2:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT1 +
                                   @"<" + DeviceControls.PhotoImportManager.FolderPathVideos +
                                   @"\" + DeviceControls.PhotoImportManager.FolderNameForSave + @"\>" +
                                   LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT2;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR3:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT1 +
                                   @"<" + DeviceControls.PhotoImportManager.FolderPathMusic +
                                   @"\" + DeviceControls.PhotoImportManager.FolderNameForSave + @"\>" +
                                   LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT2;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR4:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT1 +
                                   @"<" + DeviceControls.PhotoImportManager.FolderPathDocuments +
                                   @"\" + DeviceControls.PhotoImportManager.FolderNameForSave + @"\>" +
                                   LanguageResources.Properties.Resources.MSG_NETWORK_PHOTO_FOLDER_ERROR_CONTENT2;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_NFC_LINK_START_MEETING_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_NFC_LINK_MEETING_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_NFC_LINK_MEETING_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_NFC_LINK_START_PHOTO_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_NFC_LINK_PHOTE_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_NFC_LINK_PHOTO_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.START_SOFTAP_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_SOFTAP_WIFI_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_SOFTAP_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.SOFTAP_START_MEETING_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_CONNECT_HOST_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_CONNECT_HOST_ERROR_CONTENT;
                    break;
                case (int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_START_MEETING_ERROR:
                    errorTitle = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_CONNECT_ANDROID_ERROR_TITLE;
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_MEETING_CONNECT_ANDROID_ERROR_CONTENT;
                    break;
                default:
                    // The default title is a literal string written in the code, while its message
                    // comes from the MSG_NETWORK_ERROR_ALERT resource.
                    errorTitle = "予期せぬエラー";
                    errorMessage = LanguageResources.Properties.Resources.MSG_NETWORK_ERROR_ALERT;
                    break;
            }

            // This handler can be raised from worker threads, so the UI work is sent to the
            // dispatcher.
            Action act = new Action(() =>
            {
                // Any error clears the in-use flag and removes the loading page before the message
                // box is shown.
                SharedDatas.Instance.IsLinkUsed = false;
                // IsLinkUsed and the linked image are reset directly here rather than through the
                // PropertyChanged handler, because the screen does not switch until the box
                // closes.
                PageManager.Instance.RemoveLinkedImage();
                // On several error paths this call is the only one that removes the loading page,
                // for example the cancelled and -1 results of the radio workers and the failed
                // client wait in PreparePhotoImport.
                PageManager.Instance.RemoveLoadingPage();
                // OKのみのメッセージ
                MessageBoxControl erroMsg = new MessageBoxControl();
                // With CancelButton collapsed, OK is the visible button for closing the box.
                erroMsg.CancelButton.Visibility = Visibility.Collapsed;
                erroMsg.SetText(errorTitle, errorMessage);
                // Closing the message box brings the view back to the selection menu through
                // messageBoxControl_Unloaded.
                erroMsg.Unloaded += messageBoxControl_Unloaded;
                // The closure captures errorTitle and errorMessage, which are complete before the
                // action is queued, so the box shows the texts chosen by the switch above.
                PageManager.Instance.AddSubPage(erroMsg);
            });
            // BeginInvoke queues the action and returns at once, so the code that raised the error
            // goes on without waiting. A flow that raises several errors, such as a meeting error
            // followed by failing steps in MeetingEndProcess, queues one box per error, and each
            // box runs messageBoxControl_Unloaded when it closes.
            this.Dispatcher.BeginInvoke(act);
        }

        /// <summary>
        /// Runs when an error message box is closed, returning the view to the selection menu.
        /// </summary>
        private void messageBoxControl_Unloaded(object sender, RoutedEventArgs e)
        {
			// Each error box subscribes this handler, so closing stacked boxes one by one repeats
			// the return to the menu; each later call just sets LinkSelect again.
			PageManager.Instance.RemoveLinkedImage();
            setVisibillityVisible(ScreenType.LinkSelect);
        }

        /// <summary>
        /// AP information is accepted only while one of the four waiting screens is visible; at any
        /// other time it is ignored.
        /// </summary>
        private bool IsEnableStartLinkUseApInfo()
        {
            // Reads the same view model properties that setVisibillityVisible writes, so the
            // answer follows the screen chosen most recently. The MeetingEnd, PhotoImportEnd and
            // ConnectEnd screens give false, so a second AP event cannot restart a link that is
            // already running.
            PrintDebugMessage("IsEnableStartLinkUseApInfo()");

            if (SmartphoneDirectViewModel.Instance.MeetingStartNFCVisibility == Visibility.Visible) return true;
            if (SmartphoneDirectViewModel.Instance.MeetingStartQRVisibility == Visibility.Visible) return true;
            if (SmartphoneDirectViewModel.Instance.PhotoImportStartNFCVisibility == Visibility.Visible) return true;
            if (SmartphoneDirectViewModel.Instance.PhotoImportStartQRVisibility == Visibility.Visible) return true;
            return false;
        }

        /// <summary>
        /// Handles the AP information received from a phone by NFC or QR and, depending on
        /// ProcessMode, starts a meeting or a photo import.
        /// </summary>
        private void SmartphoneDirect_ApInfoEvent(object sender, ApInfoEventArgs e)
        {
            // The trace logs each field of the event through PrintDebugMessage at Debug level.
            PrintDebugMessage("SmartphoneDirect_ApInfoEvent()");
            PrintDebugMessage("e.Ssid = " + e.Ssid);
            // The key is kept out of the log.
            PrintDebugMessage("e.Key = (hidden)");
            PrintDebugMessage("e.IsOneTime = " + e.IsOneTime);
            PrintDebugMessage("e.IsBaseUnit = " + e.IsBaseUnit);
            PrintDebugMessage("e.IsMeeting = " + e.IsMeeting);
            PrintDebugMessage("e.IpAddress = " + e.IpAddress);
            PrintDebugMessage("e.Mode = " + e.Mode.ToString());

            // An AP event that arrives when no waiting screen is shown is dropped before it can
            // change any state.
            if (!IsEnableStartLinkUseApInfo())
            {
                PrintDebugMessage("IsEnableStartLinkUseApInfo() = false");
                return;
            }

            // An exception inside this try, including one from StartSoftAp, StartSoftApConnect or
            // the storage calls, is turned into UNEXPECTED_CONNECT_ERROR by the catch at the end
            // instead of reaching the code that raised the event.
            try
            {
                // for Meeting
                if (e.Mode == LinkMode.NFC)
                {
                    // For NFC the received SSID and key always become the values handed on; they
                    // are saved for reuse only when the link is not one-time.
                    SSID = e.Ssid;
                    SecurityPassword = e.Key;
                    // When IsOneTime is true, the values are used for this link but nothing is
                    // stored. Because && binds tighter than ||, the test below reads (IsMeeting &&
                    // IsBaseUnit) || !IsMeeting: a meeting host (true, true) stores, a meeting
                    // child (true, false) does not, and a photo link (false, either) stores.
                    if (!e.IsOneTime)
                    {
                        // Saved when the unit is the meeting host, or in any non-meeting mode; a
                        // meeting child never overwrites the stored SSID and key.
                        if (e.IsMeeting && e.IsBaseUnit || !e.IsMeeting) 
                        {
                            // SsidText and SecurityKeyText are what the NFC meeting button, the
                            // NFC photo path and the shared connection button later copy into SSID
                            // and SecurityPassword, so a stored pair becomes the starting value
                            // for those flows.
                            SmartphoneDirectViewModel.Instance.SsidText = e.Ssid;
                            SmartphoneDirectViewModel.Instance.SecurityKeyText = e.Key;
                            // Also saved to storage, so that later NFC links reuse this SSID and
                            // key.
                            SmartphoneDirect.SetValue("SSID", SmartphoneDirectViewModel.Instance.SsidText);
                            SmartphoneDirect.SetValue("KEY", SmartphoneDirectViewModel.Instance.SecurityKeyText);
                        }
                    }
                }
                else if (e.Mode == LinkMode.QRCode)
                {
                    // Meeting
                    if (e.IsMeeting && !e.IsBaseUnit)
                    {
                        // for Soft AP
                        SSID = e.Ssid;
                        // Only a QR meeting child takes the SSID and key from the phone. A QR host
                        // and a QR photo import keep the pair their start path read from
                        // SetUpSoftAP, which is also the pair drawn into the QR image.
                        SecurityPassword = e.Key;
                    }
                }

                // StaticDataに保存する
                SmartphoneDirectViewModel.Instance.IsOneTime = e.IsOneTime;
                // The IsBaseUnit stored here is what MeetingStart passes to StartMeeting, and what
                // MeetingEndProcess reads to choose between EndSoftAp and EndSoftApConnect.
                SmartphoneDirectViewModel.Instance.IsBaseUnit = e.IsBaseUnit;

                // A QR link clears IsNfcTouch, which is passed to StartMeeting later.
                if (e.Mode == LinkMode.QRCode)
                {
                    // for QR
                    SmartphoneDirectViewModel.Instance.IsNfcTouch = false;
                }

                // The SSID and password labels are refreshed before the branch below, because
                // MeetingStart and PhotoImportStart show screens that display them.
                SetSsidAndPasswordText();

                // ProcessMode is set by the flow that opened the waiting screen: Meeting by the
                // two meeting start buttons and Photo by PreparePhotoImport. Any other mode falls
                // past both branches, with the SSID, key and view model flags already updated
                // above.
                if (ProcessMode == AppMode.Meeting)
                {
                    // Meeting information received while waiting for a photo import, or photo
                    // information received while waiting for a meeting, is reported as an error
                    // and goes no further.
                    if (!e.IsMeeting)
                    {
                        // The handler returns after raising the error; closing the error box
                        // brings the view back to the selection menu.
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_NFC_LINK_START_MEETING_ERROR, "NFC Link Phote Error"));
                        return;
                    }

                    // The loading page is queued to the UI thread because this handler can run on
                    // the thread that raised ApInfoEvent, and StartSoftAp or StartSoftApConnect
                    // below hold that thread until they return.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // AP情報の取得が完了したら少し待ち時間を経過させるため、Loging画面を出したままにする。
                        PageManager.Instance.AddLoadingPage();
                    }));

                    // mResult ends true only when the AP step succeeds or is skipped. For example,
                    // a QR host sets it true without any call, while an NFC host takes the result
                    // of StartSoftAp.
                    bool mResult = false;
                    // A host linked by NFC starts its own soft AP; a host linked by QR already has
                    // one running, so that step counts as done.
                    if (SmartphoneDirectViewModel.Instance.IsBaseUnit)
                    {
                        //親機
                        if (e.Mode == LinkMode.NFC)
                        {
                            //NFCで接続した場合は、受信した情報でソフトAPを起動する
                            mResult = SmartphoneDirect.StartSoftAp(e.Ssid, e.Key);
                        }
                        else
                        {
                            //QRコードで接続した場合は、既にソフトAPが起動しているため、ソフトAP起動はスキップする
                            mResult = true;
                        }
                    }
                    else
                    {
                        //子機
                        //親機側で起動したソフトＡＰに接続する
                        if (e.Mode == LinkMode.QRCode)
                        {
                            //QRコードで接続した場合は、自身のソフトＡＰを終了させる
                            SmartphoneDirect.EndSoftAp();
                            // A QR child had its own soft AP running from StartSoftAPForQR; the
                            // one-second pause after EndSoftAp comes before StartSoftApConnect is
                            // called.
                            Thread.Sleep(1000);
                        }
                        // StartSoftApConnect takes the SSID and key from the event; for a child,
                        // SSID and SecurityPassword were set to the same values earlier in this
                        // handler.
                        mResult = SmartphoneDirect.StartSoftApConnect(e.Ssid, e.Key);
                    }

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        PageManager.Instance.RemoveLoadingPage();
                    }));

                    // A failed AP start on the host also tears the soft AP down; on the child only
                    // the error is reported.
                    if (!mResult)
                    {
                        // The view model's IsBaseUnit was copied from e.IsBaseUnit earlier in this
                        // handler, so this test and the argument passed to MeetingStart agree.
                        if (SmartphoneDirectViewModel.Instance.IsBaseUnit)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_CONNECT_APCONNECT_ERROR, "start Soft AP Error!!"));
                            SoftApEndProcess();
                        }
                        else
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.SOFTAP_START_MEETING_ERROR, "start soft ap Error!!"));
                        }
                        return;
                    }
                    else
                    {
                        // MeetingStart shows the end screen at once and waits for the meeting on
                        // its own worker, so this handler returns soon after starting it.
                        MeetingStart(e.IsBaseUnit);
                    }
                }
                else if (ProcessMode == AppMode.Photo)
                {
                    // 写真取り込みのAP情報を受信できたら
                    if (e.IsMeeting)
                    {
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_NFC_LINK_START_PHOTO_ERROR, "NFC LINK Meeting Error!!"));
                        return;
                    }
                    //写真取り込み開始
                    SharedDatas.Instance.IsLinkUsed = true;
                    // IsLinkUsed is set before the call, and PhotoImportStart sets it again after
                    // it shows PhotoImportEnd; e.IpAddress is passed through to StartPhotoImport.
                    PhotoImportStart(e.Mode, e.IpAddress);
                }
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// Only the flag is set here; StartLinkNFC carries out the link, and the AP information
        /// comes back through ApInfoEvent.
        /// </summary>
        private void SmartphoneDirect_NfcTouchedEvent(object sender, NfcTouchEventArgs e)
        {
            // IsNfcTouch set here travels with the meeting that the resulting AP information may
            // start, reaching StartMeeting through MeetingStart, while the QR path and the host
            // button set it back to false.
            try
            {
                // NFC LINK だけの動きで必要になった。QRコードでは使わない。
                // メソッドから処理の戻りが遅くなるので、フラグのみ立てて裏側での処理を知らせる。
                SmartphoneDirectViewModel.Instance.IsNfcTouch = true;

                // NFC LINK のイベントが終了したら切断する
                SmartphoneDirect.StartLinkNFC(e.NfcInfo);
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// Maps photo import receive errors to connect errors: the four _SSD codes become folder
        /// errors naming the media folder. The import is ended on every path.
        /// </summary>
        private void SmartphoneDirect_PhotoImportRecieveErrorEvent(object sender, PhotoImportRecieveErrorEventArgs e)
        {
            try
            {
                switch (e.ErrorCode)
                {
                    // The switch sorts the receive codes into connect errors. For example,
                    // CONNECT_ERROR and the three COMMND_RECIVE_ERROR codes all become
                    // START_PHOTE_WIFI_ERROR, which shows the MSG_NETWORK_PHOTO_WIFI_ERROR title
                    // and content.
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.CONNECT_ERROR:
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_ERROR1:
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_ERROR2:
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_ERROR3:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTE_WIFI_ERROR, "photo import wi-fi Error!!"));
                        break;
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.CONNECT_UNEXPECTED_ERROR:
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_UNEXPECTED_ERROR1:
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_UNEXPECTED_ERROR2:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTE_ERROR, "photo import unexpected Error!!"));
                        break;
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_ERROR1_SSD:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR1, "photo import folder Error!!"));
                        break;
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_ERROR2_SSD:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR2, "photo import folder Error!!"));
                        break;
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_ERROR3_SSD:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR3, "photo import folder Error!!"));
                        break;
                    case (int)PhotoImportRecieveErrorEventArgs.PhotoImportRecieveErrorEventType.COMMND_RECIVE_ERROR4_SSD:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_FOLDER_ERROR4, "photo import folder Error!!"));
                        break;
                    default:
                        // Codes not listed here become UNEXPECTED_CONNECT_ERROR, which the error
                        // box shows with the generic alert.
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "start soft ap Error!!"));
                        break;
                }
                // PhotoImportEndProcess runs after the error is raised, so the error box is queued
                // before the teardown worker starts; the teardown runs whichever code came in.
                PhotoImportEndProcess();
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// Code -10 shows the restart-Wi-Fi box and -11 removes it; neither tears anything down.
        /// Any other code is a soft AP failure and ends the AP.
        /// </summary>
        private void SmartphoneDirect_SoftApErrorEvent(object sender, SoftApErrorEventArgs e)
        {
            try
            {
                // 再起動促すメッセージ
                if (e.ErrorCode == -10)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        // Adding and removing both go through BeginInvoke on this control's
                        // dispatcher, so a -10 followed by a -11 run in that order on the UI
                        // thread.
                        PageManager.Instance.AddSubPage(RestartWifiMessageBoxControl);
                    }));
                    return;
                }
                else if (e.ErrorCode == -11)
                {
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        PageManager.Instance.RemoveSubPage(RestartWifiMessageBoxControl);
                    }));
                    return;
                }
                // そのた
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_SOFTAP_ERROR, "start soft ap Error!!"));
                // SoftApEndProcess runs here on the thread that raised the event. It ends the soft
                // AP and switches off any radio this control forced on, and leaves NFC receive as
                // it is.
                SoftApEndProcess();
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// Every meeting error code is reported and then the meeting is ended; MeetingEndProcess
        /// runs on the thread that raised the event, with a loading page around it.
        /// </summary>
        private void SmartphoneDirect_MeetingErrorEvent(object sender, MeetingErrorEventArgs e)
        {
            try
            {
                // SERVER_CONNECT_ERROR becomes SOFTAP_START_MEETING_ERROR, and
                // CLIENT_START_MEETING_ERROR and CLIENT_CONNECT_ERROR become
                // UNEXPECTED_START_MEETING_ERROR. The other codes, listed or not, become
                // START_MEETING_ERROR.
                switch (e.ErrorCode)
                {
                    case (int)MeetingErrorEventArgs.MeetingErrorEventType.SERVER_START_MEETING_ERROR:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_ERROR, "meeting Error!!"));
                        break;
                    case (int)MeetingErrorEventArgs.MeetingErrorEventType.SERVER_CONNECT_ERROR:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.SOFTAP_START_MEETING_ERROR, "meeting Error!!"));
                        break;
                    case (int)MeetingErrorEventArgs.MeetingErrorEventType.SERVER_UNEXPECTED_ERROR:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_ERROR, "meeting Error!!"));
                        break;
                    case (int)MeetingErrorEventArgs.MeetingErrorEventType.CLIENT_START_MEETING_ERROR:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_START_MEETING_ERROR, "meeting Error!!"));
                        break;
                    case (int)MeetingErrorEventArgs.MeetingErrorEventType.CLIENT_CONNECT_ERROR:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_START_MEETING_ERROR, "meeting Error!!"));
                        break;
                    case (int)MeetingErrorEventArgs.MeetingErrorEventType.CLIENT_UNEXPECTED_ERROR:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_ERROR, "meeting Error!!"));
                        break;
                    case (int)MeetingErrorEventArgs.MeetingErrorEventType.CLIENT_SOFTAP_ERROR:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_ERROR, "meeting Error!!"));
                        break;
                    default:
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_ERROR, "meeting Error!!"));
                        break;
                }

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    PageManager.Instance.AddLoadingPage();
                }));
                // MeetingEndProcess calls EndMeeting, ends the soft AP or the connection depending
                // on IsBaseUnit, stops NFC receive in NFC mode and restores forced radios; it
                // raises one more error for each step that fails.
                MeetingEndProcess();
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // This removal is queued only after MeetingEndProcess returns, so the loading
                    // page covers the whole teardown.
                    PageManager.Instance.RemoveLoadingPage();
                }));
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// Runs PhotoImportEndProcess when the import ends and does not change the screen;
        /// RunPhotoImport's worker returns the view to the menu when IsPhotoImportEnd ends its wait
        /// loop.
        /// </summary>
        private void SmartphoneDirect_PhotoImportEndEvent(object sender, PhotoImportEndEventArgs e)
        {
            try
            {
                PhotoImportEndProcess();
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 会議開始ボタンが押下された時の挙動。
        /// </summary>
        private void StartMeetingNFCButton_Click(object sender, RoutedEventArgs e)
        {
            // NFC meeting start: the LTE sharing check runs first, then the radios are switched
            // on, then NFC receive starts.
            SmartphoneDirectViewModel.Instance.CurrentLinkMode = LinkMode.NFC;

            // プログレスリング開始
            PageManager.Instance.AddLoadingPage();

            //LTE共有モード運用回避で会議開始にボタンを押した時に確認処理。
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread, so the LTE check does not hold up the UI.
            // Result is set to 0 first, so the completed handler can cast it to int even when the
            // check throws.
            worker.DoWork += (s, evt0) =>
            {
                // Result 0 lets the start go ahead and -1 stops it for LTE sharing; an exception
                // in the check is ignored and leaves 0.
                evt0.Result = 0;   //0=false,-1=error
                try
                {
                    // The LTE check is skipped when StartupApi.IsOceans() is true.
                    if (!(StartupApi.IsOceans()))    //OCEANSモデル外
                    {                     
                        // A return of 0 from CheckLteSharingStatus stops the start; any other
                        // value, or an exception swallowed by the empty catch, lets it go on.
                        int ret = NetworkInfoUtils.CheckLteSharingStatus();
                       //【LTE運用】:Ap chレスポンスにて確認。
                       if(  ret == 0)
                            {
                                evt0.Result = -1;   //LTE共有停止中
                            }
                    }
                }
                catch { }
            };
            // The worker was started from the button's Click handler on the UI thread, so
            // BackgroundWorker raises RunWorkerCompleted on the UI thread too. That is why this
            // handler can create message boxes and start worker2 directly.
            worker.RunWorkerCompleted += (s, evt0) =>
            {
                //★ワーカーが完了したらローディング表示を消す。
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    PageManager.Instance.RemoveLoadingPage();
                }));
                // The loading page is removed before this test, so the message box is the only
                // thing left on screen when the start is stopped.
                if ((int)evt0.Result == -1)     //ソフトAPの起動中断
                {
                     //メッセージを表示し、会議開始ページで処理を中断させる。
                    MessageBoxControl msgBox = new MessageBoxControl();
                    msgBox.CancelButton.Visibility = Visibility.Collapsed;
                    msgBox.SetText(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_TITLE,
                            LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_CONTENT);
                    msgBox.SetTextOkButton(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_OK_BUTTON);
                    // On the LTE stop path the start is dropped before IsProcessed, ProcessMode or
                    // the radios are changed, so the menu stays as it was.
                    PageManager.Instance.AddSubPage(msgBox);
                    return;
                }
        
                // IsMeetingEnd false keeps MeetingStart's wait loop running once the meeting
                // begins. meetingWorker null makes the end buttons set IsMeetingEnd instead of
                // cancelling. IsProcessed true stops a newly built control from resetting the
                // screen. ProcessMode Meeting sends later AP information into the meeting branch
                // of SmartphoneDirect_ApInfoEvent.
                try
                {
                    // TDL会議開始中フラグをオフ
                    SmartphoneDirectViewModel.Instance.IsMeetingEnd = false;

                    // QR読取り処理重複防止
                    meetingWorker = null;

                    //接続モードフラグON
                    SmartphoneDirectViewModel.Instance.IsProcessed = true;

                    //モード設定
                    ProcessMode = AppMode.Meeting;

                    // NFC QRCode で通知するデータを作成。
                    SSID = SmartphoneDirectViewModel.Instance.SsidText;
                    // The NFC path starts from the stored SsidText and SecurityKeyText;
                    // ApInfoEvent may later replace SSID and SecurityPassword with the values the
                    // phone sends.
                    SecurityPassword = SmartphoneDirectViewModel.Instance.SecurityKeyText;
                    SetSsidAndPasswordText();

                    // Wi-Fi が OFF の場合のみ、ローディングを表示して待機する
                    if (QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.Off)
                    {
                        // This loading page is added only when Wi-Fi is off; the removal queued in
                        // worker2's completed handler runs in either case.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // Wi-FiがONするまで少し待ち時間を経過させるため、Loging画面を出したままにする。
                            PageManager.Instance.AddLoadingPage();
                        }));
                    }

                    // worker2 is created on the UI thread inside this completed handler, so its
                    // own completed handler also runs on the UI thread and can call StartNFCRecive
                    // and setVisibillityVisible there.
                    BackgroundWorker worker2 = new BackgroundWorker();
                    worker2.DoWork += (o, evt) =>
                    {
                        evt.Result = 0;
                        try
                        {
                            // The half-second pauses around UpdateRadioDeviceState let the radio
                            // state settle before NfcStatus and WiFiStatus are read.
                            Thread.Sleep(500);
                            DeviceControls.QuickSetting.UpdateRadioDeviceState();

                            Thread.Sleep(500);

                            // NFC設定がOFFの場合はONとする
                            if (QuickSettingViewModel.Instance.NfcStatus == SetLongTimeStatus.Off)
                            {
                                // The Force flags record that this control turned the radio on, so
                                // the end and back handlers switch off only what it switched on.
                                DeviceControls.QuickSetting.SetNfc(SetLongTimeStatus.On);
                                this.IsForceNfcOn = true;
                            }

                            // Wi-Fi が OFF の場合は、 処理中は一時的にONにする。
                            if (QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.Off)
                            {
                                DeviceControls.QuickSetting.SetWiFi(SetLongTimeStatus.On);
                                this.IsForceWifiOn = true;
                            }
                        }
                        catch (System.Exception)
                        {
                            evt.Result = -1;   //0=false,-1=error
                        }
                    };
                    worker2.RunWorkerCompleted += (o, evt) =>
                    {
                        try
                        {
                            // Cancelled is checked before Result because reading Result on a
                            // cancelled run throws InvalidOperationException.
                            if (evt.Cancelled)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                                return;
                            }
                            // -1 means UpdateRadioDeviceState, SetNfc or SetWiFi threw; any Force
                            // flag set before the throw stays set.
                            if ((int)evt.Result == -1)     //ソフトAPの起動中断
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                                return;
                            }
                            // ローディング画面を削除
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                PageManager.Instance.RemoveLoadingPage();
                            }));

                            // NFC 受信起動　スレッド戻り値で画面遷移。
                            bool result2 = false;
                            try
                            {
                                // IsStartNFCReceive tells BackPageButton_Click to stop NFC
                                // receive; it is set only when StartNFCRecive returns without
                                // throwing.
                                result2 = SmartphoneDirect.StartNFCRecive();
                                this.IsStartNFCReceive = true;
                            }
                            catch (System.Exception)
                            {
                                result2 = false;
                            }
                            // If StartNFCRecive returns false or throws, START_NFC_RECIVE_ERROR is
                            // raised and the view stays on the menu. Otherwise the view moves to
                            // MeetingStartNFC, one of the screens on which ApInfoEvent is
                            // accepted.
                            if (!result2)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_NFC_RECIVE_ERROR, "end nfc receive Error!!"));
                                return;
                            }

                            // 画面遷移(会議共有開始NFC待機)
                            setVisibillityVisible(ScreenType.MeetingStartNFC);
                        }
                        catch (System.Exception)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                        }
                    };
                    worker2.RunWorkerAsync();
                }
                catch (System.Exception)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                }
            };
            // Starting the LTE-check worker is the last step of the click; the rest of the flow
            // happens in its completed handler.
            worker.RunWorkerAsync();
       }

        /// <summary>
        /// 会議開始(QRコード)ボタンが押下された時の挙動。
        /// </summary>
        private void StartMeetingQRButton_Click(object sender, RoutedEventArgs e)
        {
            // QR meeting start: after the LTE check and Wi-Fi on, a client wait starts, the QR
            // image is built and the soft AP comes up.
            SmartphoneDirectViewModel.Instance.CurrentLinkMode = LinkMode.QRCode;

            //ローディング表示
            PageManager.Instance.AddLoadingPage();
            //LTE共有モード運用回避で会議開始にボタンを押した時に確認処理。
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, evt0) =>
            {
                evt0.Result = 0;   //0=false,-1=error
                try
                {
                    // This is the same LTE sharing check as in the NFC path: IsOceans() true skips
                    // it, and a CheckLteSharingStatus result of 0 sets -1. With CurrentLinkMode
                    // set to QRCode above, MeetingEndProcess later skips EndNFCRecive.
                    if (!(StartupApi.IsOceans()))    //OCEANSモデル外
                    {                     
                        int ret = NetworkInfoUtils.CheckLteSharingStatus();
                      //【LTE運用】:Ap chレスポンスにて確認。
                       if(  ret == 0)
                            {
                                evt0.Result = -1;   //LTE共有停止中
                            }
                    }
                }
                catch { }
            };
            worker.RunWorkerCompleted += (s, evt0) =>
            {
                //★ワーカーが完了したらローディング表示を削除する。
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    PageManager.Instance.RemoveLoadingPage();
                }));

                //LTE運用のチェック確認で中断した場合。
                if ((int)evt0.Result == -1)     //ソフトAPの起動中断
                {
                     //メッセージを表示し、会議開始ページで処理を中断させる。
                    MessageBoxControl msgBox = new MessageBoxControl();
                    msgBox.CancelButton.Visibility = Visibility.Collapsed;
                    msgBox.SetText(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_TITLE,
                            LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_CONTENT);
                    msgBox.SetTextOkButton(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_OK_BUTTON);
                    PageManager.Instance.AddSubPage(msgBox);
                    return;
                }
                //LTE運用の場合は、ここに来る。
                try
                {
                    // TDL会議開始中フラグをオフ
                    SmartphoneDirectViewModel.Instance.IsMeetingEnd = false;

                    // QR読取り処理重複防止
                    meetingWorker = null;

                    //接続モードフラグON
                    SmartphoneDirectViewModel.Instance.IsProcessed = true;

                    //モード設定
                    ProcessMode = AppMode.Meeting;

                    // NFC QRCode で通知するデータを作成。
                    SSID = DeviceControls.SetUpSoftAP.getSoftApSSID();
                    // The SetUpSoftAP pair set here is drawn into the QR image and passed to
                    // StartSoftAp by StartSoftAPForQR, so the phone reads the same network this PC
                    // then starts.
                    SecurityPassword = DeviceControls.SetUpSoftAP.getSoftApKey();
                    // SetSsidAndPasswordText queues the label update, so the QR waiting screen
                    // shows the same SSID and key as the QR image.
                    SetSsidAndPasswordText();

                    // ローディング画面を表示
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Unlike the NFC path, this loading page is added whether or not Wi-Fi is
                        // off; worker2's completed handler removes it before anything else.
                        PageManager.Instance.AddLoadingPage();
                    }));

                    BackgroundWorker worker2 = new BackgroundWorker();
                    worker2.DoWork += (o, evt) =>
                    {
                        evt.Result = 0;
                        try
                        {
                            // Wi-Fi が OFF の場合は、 処理中は一時的にONにする。
                            Thread.Sleep(500);
                            DeviceControls.QuickSetting.UpdateRadioDeviceState();

                            Thread.Sleep(500);

                            // IsForceWifiOn set here is what BackPageQRButton_Click and
                            // SoftApEndProcess later read to switch Wi-Fi off again.
                            if (QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.Off)
                            {
                                DeviceControls.QuickSetting.SetWiFi(SetLongTimeStatus.On);
                                this.IsForceWifiOn = true;
                            }
                        }
                        catch (System.Exception)
                        {
                            evt.Result = -1;   //0=false,-1=error
                        }
                    };
                    worker2.RunWorkerCompleted += (o, evt) =>
                    {
                        // The loading page is removed before the result is tested, so an error box
                        // or the next step's own loading page follows on a clear screen.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // ローディング画面を削除
                            PageManager.Instance.RemoveLoadingPage();
                        }));

                        try
                        {
                            // The results are tested in order: cancelled, then -1, then the client
                            // wait. Only a successful StartClientConnectWait goes on to build the
                            // QR image and call StartSoftAPForQR(true). The image uses the flags
                            // true, true, where the photo path passes false, false, and both paths
                            // pass 400 as the last argument.
                            if (evt.Cancelled)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            }
                            else if ((int)evt.Result == -1)     //ソフトAPの起動中断
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            }
                            else if (SmartphoneDirect.StartClientConnectWait(AppMode.Meeting))
                            {
                                // QRCode 画像の設定
                                imgQRCodeMeetingStart.Source = SmartphoneDirect.GetQrCodeImageSource(SSID, SecurityPassword, true, true, 400);
                                // クライアント接続待ち起動が成功したら、ソフトAP起動をする
                                // QRコードのデータで使うために、先に起動しておく。
                                StartSoftAPForQR(true);
                            }
                            else
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            }
                        }
                        catch (System.Exception)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                        }
                    };
                    worker2.RunWorkerAsync();
                }
                catch (System.Exception)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                }
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// QR接続時のソフトＡＰ起動処理。
        /// </summary>
        /// <param name="isMeeting">接続モード(会議モード/写真取込モード)</param>
        private void StartSoftAPForQR(bool isMeeting)
        {
            // Starts the soft AP with the current SSID and key on a worker and then shows the QR
            // waiting screen for a meeting or a photo import. Only the meeting path adds a loading
            // page here.
            if (isMeeting)
            {
                //ローディングアニメ表示
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The meeting flow removed its loading page before calling here, so it adds a
                    // new one. The photo flow still shows the page added in
                    // checkPhotoImportEnable, and the removal below clears that one.
                    PageManager.Instance.AddLoadingPage();
                }));
            }

            try
            {
                // Both callers create this worker inside a completed handler on the UI thread, so
                // its completed handler runs on the UI thread and can switch screens directly.
                BackgroundWorker mWifiWorker = new BackgroundWorker();
                mWifiWorker.WorkerSupportsCancellation = true;
                mWifiWorker.DoWork += (s, evt) =>
                {
                    evt.Result = 0;   //0=false,-1=error
                    try
                    {
                        // ソフトAP起動
                        bool result = false;
                        // SSID and SecurityPassword are read when the worker runs, after the start
                        // path set them from SetUpSoftAP.
                        result = SmartphoneDirect.StartSoftAp(SSID, SecurityPassword);
                        if (!result)
                        {
                            evt.Result = -1;   //0=false,-1=error
                        }
                    }
                    catch (System.Exception)
                    {
                        evt.Result = -1;   //0=false,-1=error
                    }
                };
                mWifiWorker.RunWorkerCompleted += (s, evt) =>
                {
                    try
                    {
                        // ローディング画面を削除
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // Whether the AP started or not, the loading page is removed first; on
                            // failure the error box then appears over the current screen.
                            PageManager.Instance.RemoveLoadingPage();
                        }));
                        // A failed AP start is reported and ends the soft AP, restoring any radios
                        // that were forced on.
                        if ((int)evt.Result == -1)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_CONNECT_APCONNECT_ERROR, "start Soft AP Error!!"));
                            SoftApEndProcess();
                            return;
                        }
                        // isMeeting picks the waiting screen; both choices are screens on which
                        // ApInfoEvent accepts AP information.
                        if (isMeeting)
                        {
                            // 画面遷移(会議共有開始QR待機)
                            setVisibillityVisible(ScreenType.MeetingStartQR);
                        }
                        else
                        {
                            // 画面遷移(写真取込共有開始QR待機)
                            setVisibillityVisible(ScreenType.PhotoImportStartQR);
                        }
                    }
                    catch (System.Exception)
                    {
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                    }
                };
                mWifiWorker.RunWorkerAsync();
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 会議終了ボタンが押下された場合の処理
        /// </summary>
        private void EndMeetingButton_Click(object sender, RoutedEventArgs e)
        {
            // メッセージ表示
            MessageBoxControl meetingEndMessageBox = new MessageBoxControl();
            // Only OK has a handler from this control attached; the visible Cancel button closes
            // the box with the meeting left running.
            meetingEndMessageBox.OkButton.Click += EndMeetingMessageBoxOkButton_Click;
            meetingEndMessageBox.CancelButton.Visibility = Visibility.Visible;
            meetingEndMessageBox.SetText(LanguageResources.Properties.Resources.LINK_MTG_END_TITLE, LanguageResources.Properties.Resources.LINK_MTG_END_HOST_DESCRIPTION);
            PageManager.Instance.AddSubPage(meetingEndMessageBox);
        }

        /// <summary>
        /// 会議終了メッセージボックスのOKボタンが押下された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndMeetingMessageBoxOkButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling meetingWorker makes its wait loop exit; the completed handler then runs
            // MeetingEndProcess and returns to the menu.
            try
            {
                // There are three cases. With no worker yet, IsMeetingEnd is set, and the loop in
                // MeetingStart checks it. A busy worker is cancelled. A worker that has already
                // finished is left alone.
                if (this.meetingWorker == null)
                {
                    SmartphoneDirectViewModel.Instance.IsMeetingEnd = true;
                }
                else if (this.meetingWorker.IsBusy)
                {
                    this.meetingWorker.CancelAsync();
                }
                // The menu is shown and IsProcessed and IsLinkUsed are cleared at once, without
                // waiting for MeetingEndProcess, which runs later from the meeting worker's
                // completed handler.
                setVisibillityVisible(ScreenType.LinkSelect);
                SmartphoneDirectViewModel.Instance.IsProcessed = false;
                SharedDatas.Instance.IsLinkUsed = false;
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 会議終了(クライアント用)ボタンが押下された場合の処理
        /// </summary>
        private void EndChildMeetingButton_Click(object sender, RoutedEventArgs e)
        {
            // メッセージ表示
            MessageBoxControl meetingEndMessageBox = new MessageBoxControl();
            // The child end button differs from the host one only in its description text and its
            // OK handler, which does the same work.
            meetingEndMessageBox.OkButton.Click += EndChildMeetingMessageBoxOkButton_Click;
            meetingEndMessageBox.CancelButton.Visibility = Visibility.Visible;
            meetingEndMessageBox.SetText(LanguageResources.Properties.Resources.LINK_MTG_END_TITLE, LanguageResources.Properties.Resources.LINK_MTG_END_CLIENT_DESCRIPTION);
            PageManager.Instance.AddSubPage(meetingEndMessageBox);
        }

        /// <summary>
        /// 会議終了(クライアント用)メッセージボックスのOKボタンが押下された場合の処理
        /// </summary>
        private void EndChildMeetingMessageBoxOkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.meetingWorker == null)
                {
                    SmartphoneDirectViewModel.Instance.IsMeetingEnd = true;
                }
                else if (this.meetingWorker.IsBusy)
                {
                    this.meetingWorker.CancelAsync();
                }
                setVisibillityVisible(ScreenType.LinkSelect);
                SmartphoneDirectViewModel.Instance.IsProcessed = false;
                SharedDatas.Instance.IsLinkUsed = false;
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 親機となって会議を開始するボタンが押下されたときの処理
        /// </summary>
        private void MeetingHostButton_Click(object sender, RoutedEventArgs e)
        {
            // The host button skips the phone's AP information and starts the soft AP from the
            // saved SSID and key, with this PC as host.
            try
            {
                // IsNfcTouch false and IsBaseUnit true are what MeetingStart passes to
                // StartMeeting; IsBaseUnit true also makes MeetingEndProcess end the soft AP
                // rather than a connection.
                SmartphoneDirectViewModel.Instance.IsNfcTouch = false;
                SmartphoneDirectViewModel.Instance.IsBaseUnit = true;

                // ローディング画面を表示して、ソフトAP起動とNFC受信停止処理スレッド
                PageManager.Instance.AddLoadingPage();

                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += (s, evt) =>
                {
                    evt.Result = 0;   //0=false,-1=error
                    try
                    {
                        // ソフトAP起動
                        bool result = false;
                        // The AP starts from the SSID and SecurityPassword fields as they stand,
                        // that is, as filled by the start path that opened the current waiting
                        // screen.
                        result = SmartphoneDirect.StartSoftAp(SSID, SecurityPassword);
                        if (!result)
                        {
                            evt.Result = -1;   //0=false,-1=error
                        }
                    }
                    catch (System.Exception)
                    {
                        evt.Result = -1;   //0=false,-1=error
                    }
                };
                // The worker is created in this Click handler on the UI thread, so the completed
                // handler below runs there too.
                worker.RunWorkerCompleted += (s, evt) =>
                {
                    try
                    {
                        // ローディング画面を削除
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            PageManager.Instance.RemoveLoadingPage();
                        }));

                        // The cancelled branch is never reached, because this worker is never
                        // cancelled; on that path only NFC receive is stopped.
                        if (evt.Cancelled)
                        {
                            bool result = false;
                            try
                            {
                                result = SmartphoneDirect.EndNFCRecive();
                            }
                            catch (System.Exception)
                            {
                                result = false;
                            }
                            if (!result)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "end nfc receive Error!!"));
                            }
                        }
                        else if ((int)evt.Result == -1)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_CONNECT_APCONNECT_ERROR, "start Soft AP Error!!"));
                            // When the AP fails to start, SoftApEndProcess ends the soft AP and
                            // any forced radios first; NFC receive is then stopped, with a
                            // separate error if that stop fails.
                            SoftApEndProcess();

                            bool result = false;
                            try
                            {
                                result = SmartphoneDirect.EndNFCRecive();
                            }
                            catch (System.Exception)
                            {
                                result = false;
                            }
                            if (!result)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "end nfc receive Error!!"));
                            }
                        }
                        else
                        {
                            // On success the link is marked in use, and MeetingStart(true) begins
                            // the meeting as host and shows MeetingEnd.
                            SharedDatas.Instance.IsLinkUsed = true;
                            MeetingStart(true);
                        }
                    }
                    catch (System.Exception)
                    {
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                    }
                };
                worker.RunWorkerAsync();
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 写真取込開始(NFCで開始)ボタンが押下された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PhotoImportSelectNFCButton_Click(object sender, RoutedEventArgs e)
        {
            // The link mode is recorded before the checks because PreparePhotoImport reads
            // CurrentLinkMode to pick the NFC or the QR branch.
            SmartphoneDirectViewModel.Instance.CurrentLinkMode = LinkMode.NFC;
            checkPhotoImportEnable();
        }

        /// <summary>
        /// 写真取込開始(QRコードで開始)ボタンが押下された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PhotoImportSelectQRButton_Click(object sender, RoutedEventArgs e)
        {
            // This is the same flow as the NFC button with QRCode recorded instead;
            // PreparePhotoImport then uses the SetUpSoftAP SSID and key and builds a QR image.
            SmartphoneDirectViewModel.Instance.CurrentLinkMode = LinkMode.QRCode;
            checkPhotoImportEnable();
        }

        /// <summary>
        /// Runs the LTE sharing check and a free-space check on drive C, then goes on to
        /// PreparePhotoImport.
        /// </summary>
        private void checkPhotoImportEnable()
        {
            // プログレスリング開始
            PageManager.Instance.AddLoadingPage();

            //LTE共有モード運用回避で会議開始にボタンを押した時に確認処理。
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, evt0) =>
            {
                evt0.Result = 0;   //0=false,-1=error
                try
                {
                   // This is the same LTE check as the meeting buttons; only a
                   // CheckLteSharingStatus result of 0 sets -1.
                   if (!(StartupApi.IsOceans()))    //OCEANSモデル外
                    {                     
                        int ret = NetworkInfoUtils.CheckLteSharingStatus();
                        //【LTE運用】:Ap chレスポンスにて確認。
                         if(  ret == 0)
                              {
                                  evt0.Result = -1;   //LTE共有停止中
                              }
                    }
                }
                catch { }
            };
            // On the paths that go on, the loading page stays up. Later, PreparePhotoImport's NFC
            // branch or StartSoftAPForQR removes it, or the error box handler does if a step
            // fails.
            worker.RunWorkerCompleted += (s, evt0) =>
            {
                //LTE運用のチェック確認で中断した場合。
                if ((int)evt0.Result == -1)     //ソフトAPの起動中断
                {
                    // ローディング画面を削除
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        PageManager.Instance.RemoveLoadingPage();
                    }));
                
                    //メッセージを表示し、写真取込開始ページで処理を中断させる。
                    MessageBoxControl msgBox = new MessageBoxControl();
                    msgBox.CancelButton.Visibility = Visibility.Collapsed;
                    msgBox.SetText(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_TITLE,
                            LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_CONTENT);
                    msgBox.SetTextOkButton(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_OK_BUTTON);
                    PageManager.Instance.AddSubPage(msgBox);
                    return;
                }

                //LTE運用の場合は、ここに来る。

                //最大容量チェック
                DeviceControls.PhotoImportManager.PrintDebugMessage("mHttpClientRetryWorker_DoWork(): Cドライブの空き容量取得");
                // The free-space check is skipped when the drive is not ready, and the import goes
                // ahead.
                System.IO.DriveInfo cDriveInfo = new System.IO.DriveInfo(@"C");
                // DriveInfo accepts the single letter "C" as the name of drive C:. IsReady guards
                // the AvailableFreeSpace read, which fails on a drive that is not ready.
                if (cDriveInfo != null && cDriveInfo.IsReady)
                {
                    // Cドライブの空き容量取得
                    long pFreeSpace = cDriveInfo.AvailableFreeSpace;
                    // AvailableFreeSpace is the number of bytes free to the current user, which is
                    // the value the log line records.
                    DeviceControls.PhotoImportManager.PrintDebugMessage("mHttpClientRetryWorker_DoWork(): Cドライブの空き容量(Byte) = " + pFreeSpace);

                    // プリントドライブ残量が100MB未満の場合
                    if (pFreeSpace < MIN_FREESPACE)
                    {
                        // ローディング画面を削除
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // For example, 50 MB free is 52428800 bytes, below MIN_FREESPACE of
                            // 104857600 bytes (100 × 1024 × 1024), so the loading page is removed
                            // and the warning box is shown.
                            PageManager.Instance.RemoveLoadingPage();
                        }));

                        DeviceControls.PhotoImportManager.PrintDebugMessage("Cドライブ空き容量が最低容量を下回ったメッセージ");
                        MessageBoxControl messageBoxControl = new MessageBoxControl();
                        // OK still goes on to PreparePhotoImport, so the warning does not block
                        // the import; Cancel has no handler from this control.
                        messageBoxControl.OkButton.Click += MaxFreespaceMessageBoxOkButton_Click;
                        messageBoxControl.CancelButton.Visibility = Visibility.Visible;
                        messageBoxControl.SetText(LanguageResources.Properties.Resources.LINK_PHOTO_IMPORT_MAX_DRIVESIZE_TITLE, LanguageResources.Properties.Resources.LINK_PHOTO_IMPORT_MAX_DRIVESIZE_CONTENT);
                        PageManager.Instance.AddSubPage(messageBoxControl);
                        return;
                    }
                }
                // 接続処理に進む
                PreparePhotoImport();
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// プリントドライブ残量が100MB未満のメッセージボックスのOKボタンがクリックされた時
        /// </summary>
        private void MaxFreespaceMessageBoxOkButton_Click(object sender, RoutedEventArgs e)
        {
            // 接続処理に進む
            PreparePhotoImport();
        }

        /// <summary>
        /// Sets up a photo import once the checks pass. It records Photo mode and fills SSID and
        /// SecurityPassword for the chosen link mode, then switches the radios on in a worker. Back
        /// on the UI thread it either starts NFC receive and shows PhotoImportStartNFC, or starts
        /// the client wait, builds the QR image and starts the soft AP.
        /// </summary>
        private void PreparePhotoImport()
        {
            // The link mode is copied before the worker runs, so a later button press cannot
            // change which branch this import takes.
            LinkMode currentProcessModeForWorker= SmartphoneDirectViewModel.Instance.CurrentLinkMode;
            try
            {
                // photoImportWorker is cleared so that PhotoImportEndButton_Click cannot cancel
                // the worker of an earlier import; RunPhotoImport creates the new one.
                this.photoImportWorker = null;

                //モード設定
                this.ProcessMode = AppMode.Photo;

                // TDL写真取込終了フラグをオフ
                SmartphoneDirectViewModel.Instance.IsPhotoImportEnd = false;

                // NFC uses the stored SsidText and SecurityKeyText; QR uses the SetUpSoftAP pair,
                // which also goes into the QR image.
                if(currentProcessModeForWorker == LinkMode.NFC)
                {
                    // NFC QRCode で通知するデータを作成。
                    SSID = SmartphoneDirectViewModel.Instance.SsidText;
                    SecurityPassword = SmartphoneDirectViewModel.Instance.SecurityKeyText;
                }
                else
                {
                    // NFC QRCode で通知するデータを作成。
                    SSID = DeviceControls.SetUpSoftAP.getSoftApSSID();
                    SecurityPassword = DeviceControls.SetUpSoftAP.getSoftApKey();
                }
                SetSsidAndPasswordText();

                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += (s, evt) =>
                {
                    evt.Result = 0;
                    try
                    {
                        // Wi-Fi が OFF の場合は、 処理中は一時的にONにする。
                        Thread.Sleep(500);
                        DeviceControls.QuickSetting.UpdateRadioDeviceState();

                        Thread.Sleep(500);

                        // NFC設定がOFFの場合はONとする
                        if (currentProcessModeForWorker== LinkMode.NFC && QuickSettingViewModel.Instance.NfcStatus == SetLongTimeStatus.Off)
                        {
                            // NFC is forced on only for NFC links here, so the QR path does not
                            // set IsForceNfcOn.
                            DeviceControls.QuickSetting.SetNfc(SetLongTimeStatus.On);
                            this.IsForceNfcOn = true;
                        }

                        // Wi-Fi が OFF の場合は、 処理中は一時的にONにする。
                        if (QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.Off)
                        {
                            DeviceControls.QuickSetting.SetWiFi(SetLongTimeStatus.On);
                            this.IsForceWifiOn = true;
                        }
                    }
                    catch (System.Exception)
                    {
                        evt.Result = -1;   //0=false,-1=error
                    }
                };
                worker.RunWorkerCompleted += (s, evt) =>
                {
                    try
                    {
                        // Cancelled is tested before Result, because Result throws when it is read
                        // on a cancelled run.
                        if (evt.Cancelled)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            return;
                        }
                        else if ((int)evt.Result == -1)     //ソフトAPの起動中断
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            return;
                        }
                        else if (currentProcessModeForWorker == LinkMode.NFC)
                        {
                            // ローディング画面を削除
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // The NFC branch removes the loading page left by
                                // checkPhotoImportEnable before it starts NFC receive.
                                PageManager.Instance.RemoveLoadingPage();
                            }));

                            // NFC 受信起動　スレッド戻り値で画面遷移。
                            bool result2 = false;
                            try
                            {
                                result2 = SmartphoneDirect.StartNFCRecive();
                                this.IsStartNFCReceive = true;
                            }
                            catch (System.Exception)
                            {
                                result2 = false;
                            }
                            // A failed NFC start raises START_PHOTO_NFC_RECIVE_ERROR, whose box
                            // shows the MSG_NETWORK_PHOTO_NFC_RECEIVE_ERROR texts, and the view
                            // stays on the menu.
                            if (!result2)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTO_NFC_RECIVE_ERROR, "start nfc receive Error!!"));
                            }
                            else
                            {
                                // 写真取込共有開始NFC待機画面に遷移させる
                                setVisibillityVisible(ScreenType.PhotoImportStartNFC);
                            }
                        }
                        else
                        {
                            // クライアント接続待ち起動が成功したら、ソフトAP起動をする
                            if (SmartphoneDirect.StartClientConnectWait(AppMode.Photo))
                            {
                                // QRCode 画像の設定
                                imgQRCodePhotoImportStart.Source = SmartphoneDirect.GetQrCodeImageSource(SSID, SecurityPassword, false, false, 400);
                                // 画面遷移(写真取込共有開始QR待機)
                                StartSoftAPForQR(false);
                            }
                            else
                            {
                                // If StartClientConnectWait fails, neither the QR image nor the
                                // soft AP is set up, and the error box then removes the loading
                                // page.
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                    }
                };
                // The worker is started on the UI thread, so its completed handler runs there and
                // can set the QR image source directly.
                worker.RunWorkerAsync();
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 写真取込終了ボタンが押下された場合の処理
        /// </summary>
        private void PhotoImportEndButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling first lets the worker's wait loop exit; PhotoImportEndProcess then stops
            // the import, the soft AP and any forced radios.
            try
            {
                // 待たせない。
                if (this.photoImportWorker != null && this.photoImportWorker.IsBusy)
                {
                    // CancelAsync only sets CancellationPending. The worker's loop sees it within
                    // about 100 ms, and its completed handler then does nothing because the run
                    // was cancelled.
                    this.photoImportWorker.CancelAsync();
                }

                // PhotoImportEndProcess queues its teardown on a worker and returns, so the menu
                // below is shown before EndPhotoImport and EndSoftAp have finished.
                PhotoImportEndProcess();

                // 画面遷移(リンク対象選択)
                setVisibillityVisible(ScreenType.LinkSelect);
                SmartphoneDirectViewModel.Instance.IsProcessed = false;
                SharedDatas.Instance.IsLinkUsed = false;
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 共有接続開始ボタンが押下された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectSelectButton_Click(object sender, RoutedEventArgs e)
        {
            //ローディングを表示
            PageManager.Instance.AddLoadingPage();

            //LTE共有モード運用回避で会議開始にボタンを押した時に確認処理。
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, evt0) =>
            {
                evt0.Result = 0;   //0=false,-1=error
                try
                {
                   // This is the same LTE sharing check as the other start buttons.
                   if (!(StartupApi.IsOceans()))    //OCEANSモデル外
                    {                     
                        int ret = NetworkInfoUtils.CheckLteSharingStatus();
                       //【LTE運用】:Ap chレスポンスにて確認。
                         if(  ret == 0)
                              {
                                  evt0.Result = -1;   //LTE共有停止中
                              }
                    }
                }
                catch { }
            };
            worker.RunWorkerCompleted += (s, evt0) =>
            {
                //ローディングの非表示
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The loading page from the Click is removed before the LTE result is tested;
                    // when the start goes on, a second one is added further down.
                    PageManager.Instance.RemoveLoadingPage();
                }));

                //LTE運用チェックで中断した場合。
                if ((int)evt0.Result == -1)     //ソフトAPの起動中断
                {
                    //LTE運用だった場合は、ここ中断。
                    //メッセージを表示し、会議開始ページで処理を中断させる。
                    MessageBoxControl msgBox = new MessageBoxControl();
                    msgBox.CancelButton.Visibility = Visibility.Collapsed;
                    msgBox.SetText(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_TITLE,
                            LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_CONTENT);
                    msgBox.SetTextOkButton(LanguageResources.Properties.Resources.LINK_ALL_LTESHARING_ON_OK_BUTTON);
                    PageManager.Instance.AddSubPage(msgBox);
                    return;
                }
   
                //LTEが開始されていた場合は、ここ以下に来る。
                try
                {
                    // Shared connection: after the radios are on, the soft AP starts on a further
                    // worker while the connected screen is shown at once.
                    BackgroundWorker worker2 = new BackgroundWorker();
                    // ProcessMode Connect matches neither branch in SmartphoneDirect_ApInfoEvent,
                    // and QuickAgentInstallCancelButton_Click treats it like Photo.
                    this.ProcessMode = AppMode.Connect;

                    // NFC QRCode で通知するデータを作成。
                    SSID = SmartphoneDirectViewModel.Instance.SsidText;
                    // The shared connection starts its soft AP from the stored SsidText and
                    // SecurityKeyText, and SetSsidAndPasswordText shows the same pair on the
                    // ConnectEnd screen.
                    SecurityPassword = SmartphoneDirectViewModel.Instance.SecurityKeyText;
                    SetSsidAndPasswordText();

                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        PageManager.Instance.AddLoadingPage();
                    }));

                    worker2.DoWork += (o, evt) =>
                    {
                        evt.Result = 0;    //0=false,-1=error
                        try
                        {
                            Thread.Sleep(500);
                            DeviceControls.QuickSetting.UpdateRadioDeviceState();

                            Thread.Sleep(500);

                            // NFC設定がOFFの場合はONとする
                            if (QuickSettingViewModel.Instance.NfcStatus == SetLongTimeStatus.Off)
                            {
                                // NFC is forced on in this flow as well, though it starts no NFC
                                // receive; SoftApEndProcess switches NFC off again when the
                                // connection ends.
                                DeviceControls.QuickSetting.SetNfc(SetLongTimeStatus.On);
                                this.IsForceNfcOn = true;
                            }

                            // Wi-Fi が OFF の場合は、 処理中は一時的にONにする。
                            if (QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.Off)
                            {
                                DeviceControls.QuickSetting.SetWiFi(SetLongTimeStatus.On);
                                this.IsForceWifiOn = true;
                            }
                        }
                        catch (System.Exception)
                        {
                            evt.Result = -1;   //0=false,-1=error
                        }
                    };
                    worker2.RunWorkerCompleted += (o, evt) =>
                    {
                        try
                        {
                            if (evt.Cancelled)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            }
                            else if ((int)evt.Result == -1)     //ソフトAPの起動中断
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                            }
                            else
                            {
                                // 接続開始時はSoftAP起動
                                BackgroundWorker mWifiWorker = new BackgroundWorker();
                                mWifiWorker.WorkerSupportsCancellation = true;
                                mWifiWorker.DoWork += (o2, evt2) =>
                                {
                                    evt2.Result = 0;    //0=false,-1=error
                                    try
                                    {
                                        // ソフトAP起動
                                        bool result = false;
                                        result = SmartphoneDirect.StartSoftAp(SSID, SecurityPassword);
                                        if (!result)
                                        {
                                            evt2.Result = -1;    //0=false,-1=error
                                        }
                                    }
                                    catch (System.Exception)
                                    {
                                        evt2.Result = -1;    //0=false,-1=error
                                    }
                                };
                                mWifiWorker.RunWorkerCompleted += (o2, evt2) =>
                                {
                                    // The loading page added before worker2 is removed only here,
                                    // once the soft AP attempt finishes, although the screen has
                                    // already moved to ConnectEnd.
                                    this.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        PageManager.Instance.RemoveLoadingPage();
                                    }));
                                    // mWifiWorker is never cancelled, so the else branch is not
                                    // reached; on success the flag has already been set below.
                                    if (!evt2.Cancelled)
                                    {
                                        if ((int)evt2.Result == -1)
                                            {
                                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_CONNECT_APCONNECT_ERROR, "start Soft AP Error!!"));
                                                // On failure the soft AP and forced radios are
                                                // ended, and closing the error box takes the view
                                                // from ConnectEnd back to the menu.
                                                SoftApEndProcess();
                                            }
                                    }
                                    else
                                    {
                                        SharedDatas.Instance.IsLinkUsed = true;
                                    }
                                };
                                mWifiWorker.RunWorkerAsync();

                                // The screen moves to ConnectEnd without waiting for the AP
                                // result; a later failure is reported through the error event,
                                // which returns the view to the menu.
                                SharedDatas.Instance.IsLinkUsed = true;
                                setVisibillityVisible(ScreenType.ConnectEnd);
                            }
                        }
                        catch (System.Exception)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                        }
                    };
                    worker2.RunWorkerAsync();
                }
                catch (System.Exception)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                }
            };
            worker.RunWorkerAsync();
            
        }

        /// <summary>
        /// 共有接続開始ボタンが押下された場合の処理
        /// 1.0廃止　ローディングのグルグルの高速化のため
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectStartButton_Click(object sender, RoutedEventArgs e)
        {
        }
        
        /// <summary>
        /// 共有接続終了ボタンが押下された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectEndButton_Click(object sender, RoutedEventArgs e)
        {
            // ローディングアニメーションを表示
            PageManager.Instance.AddLoadingPage();

            // The teardown runs on a worker so the loading page can show while SoftApEndProcess
            // calls EndSoftAp and switches forced radios off.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, evt) =>
            {
                evt.Result = 0;    //0=false,-1=error
                try
                {
                    // SoftApEndProcess reports its own errors; -1 is set here only when it throws.
                    this.SoftApEndProcess();
                }
                catch (System.Exception)
                {
                    evt.Result = -1;   //0=false,-1=error
                }
            };
            worker.RunWorkerCompleted += (s, evt) =>
            {
                // Failures that SoftApEndProcess reports itself have already raised their own
                // error before this test.
                if ((int)evt.Result == -1)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                }
                // The view returns to the menu and both flags are cleared whether or not the
                // teardown failed.
                setVisibillityVisible(ScreenType.LinkSelect);
                SmartphoneDirectViewModel.Instance.IsProcessed = false;
                SharedDatas.Instance.IsLinkUsed = false;
                // RemoveLoadingPage is called directly here, because this runs on the UI thread.
                PageManager.Instance.RemoveLoadingPage();
            };
            worker.RunWorkerAsync();
            
        }

        /// <summary>
        /// 会議開始画面、専用アプリのインストールボタンが押された時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickAgentLinkInstallButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool result1 = false;
                try
                {
                    // StartAndroidApp is given the mode of the screen the install button belongs
                    // to: Meeting here, and Photo in the photo install button.
                    result1 = SmartphoneDirect.StartAndroidApp(AppMode.Meeting);
                }
                catch (System.Exception)
                {
                    result1 = false;
                }
                if (!result1)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_QUIKC_AGENT_INSTALL_ERROR, "Start AndroidApp Error!!"));
                }
                else
                {
                    // On success the install screen replaces the current one;
                    // QuickAgentInstallCancelButton_Click later uses ProcessMode to choose the
                    // screen to go back to.
                    setVisibillityVisible(ScreenType.QuickAgentInstall);
                }
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// * 写真取込場所選択画面、専用アプリのインストールボタンが押された時に呼ばれるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickAgentLinkInstallPhotoButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool result1 = false;
                try
                {
                    result1 = SmartphoneDirect.StartAndroidApp(AppMode.Photo);
                }
                catch (System.Exception)
                {
                    result1 = false;
                }
                if (!result1)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_QUIKC_AGENT_INSTALL_ERROR, "Start AndroidApp Error!!"));
                }
                else
                {
                    setVisibillityVisible(ScreenType.QuickAgentInstall);
                }
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 画像の写真取込場所を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenImageFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string ImageFolderPath = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures),
                    "QuickAgent");
                // The check is repeated here, so the button still has a folder to open if it was
                // deleted after the constructor ran.
                if (!System.IO.Directory.Exists(ImageFolderPath))
                {
                    System.IO.Directory.CreateDirectory(ImageFolderPath);
                }
                this.OpenTargetFolder(ImageFolderPath);
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 動画の写真取込場所を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenMovieFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string MovieFolderPath = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyVideos),
                    "QuickAgent");
                if (!System.IO.Directory.Exists(MovieFolderPath))
                {
                    System.IO.Directory.CreateDirectory(MovieFolderPath);
                }
                this.OpenTargetFolder(MovieFolderPath);
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 音声の写真取込場所を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenMusicFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string MusicFolderPath = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic),
                    "QuickAgent");
                if (!System.IO.Directory.Exists(MusicFolderPath))
                {
                    System.IO.Directory.CreateDirectory(MusicFolderPath);
                }
                this.OpenTargetFolder(MusicFolderPath);
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// その他の写真取込場所を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenOtherFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Personal is the documents folder, the fourth of the folders created in the
                // constructor.
                string PersonalFolderPath = System.IO.Path.Combine(
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                    "QuickAgent");
                if (!System.IO.Directory.Exists(PersonalFolderPath))
                {
                    System.IO.Directory.CreateDirectory(PersonalFolderPath);
                }
                this.OpenTargetFolder(PersonalFolderPath);
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// 写真取込フォルダを開く
        /// <param name="folderPath">選択先のフォルダパス</param>
        /// </summary>
        private void OpenTargetFolder(String folderPath)
        {
            // The worker has no result and an empty completed handler that does not read Error, so
            // an exception from Process.Start inside DoWork is not shown to the user.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, evt) =>
            {
                // The folder is opened in a new Explorer window from a worker thread, so the UI
                // does not wait for the process to start.
                System.Diagnostics.Process.Start("EXPLORER.EXE", @"/n, " + folderPath);
            };
            worker.RunWorkerCompleted += (s, evt) =>
            {
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// 終了時に実行されるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes every handler added in the constructor, so static events do not keep this
            // control alive after it is unloaded.
            SmartphoneDirect.ApInfoEvent -= SmartphoneDirect_ApInfoEvent;
            SmartphoneDirect.NfcTouchedEvent -= SmartphoneDirect_NfcTouchedEvent;
            SmartphoneDirect.PhotoImportEndEvent -= SmartphoneDirect_PhotoImportEndEvent;
            SmartphoneDirect.PhotoImportRecieveErrorEvent -= SmartphoneDirect_PhotoImportRecieveErrorEvent;
            SmartphoneDirect.SoftApErrorEvent -= SmartphoneDirect_SoftApErrorEvent;
            SmartphoneDirect.MeetingErrorEvent -= SmartphoneDirect_MeetingErrorEvent;
            // Because ConnectErrorEvent is static, this removal stops errors raised later from
            // being queued to this control's dispatcher.
            ConnectErrorEvent -= SmartPhoneDirectControl_ConnectErrorEvent;
        }

        /// <summary>
        /// 会議開始処理
        /// </summary>
        /// <param name="isBaseUnit">親機かどうか</param>
        private void MeetingStart(bool isBaseUnit)
        {
            // ローディングアニメーションを表示
            this.Dispatcher.BeginInvoke(new Action(() => {
                // The page is queued through the dispatcher because MeetingStart is called both
                // from SmartphoneDirect_ApInfoEvent, which may run off the UI thread, and from the
                // host button's completed handler.
                PageManager.Instance.AddLoadingPage();
            }));

            // meetingWorker is kept in the field so the end buttons can cancel it; it replaces the
            // null set by the start buttons.
            meetingWorker = new BackgroundWorker();
            meetingWorker.WorkerSupportsCancellation = true;
            meetingWorker.DoWork += (s, evt) =>
            {
                try
                {
                    evt.Result = 0;   //0=false,-1=error
                    // StartMeeting receives IsTdlStart, IsBaseUnit and IsNfcTouch from the view
                    // model; ApInfoEvent, the NFC touch handler or the host button set IsBaseUnit
                    // and IsNfcTouch before this call.
                    bool result = false;
                    bool isException = false;
                    try
                    {
                        // 会議開始時に情報を渡す（タブレット情報を格納する場所のクリア、親機情報を格納する場所の作成）
                        result = SmartphoneDirect.StartMeeting(SSID,
                                                               SecurityPassword, 
                                                               SmartphoneDirectViewModel.Instance.IsTdlStart,
                                                               SmartphoneDirectViewModel.Instance.IsBaseUnit,
                                                               SmartphoneDirectViewModel.Instance.IsNfcTouch);
                    }
                    catch(System.Exception)
                    {
                        isException = true;
                        result = false;
                    }
                    // The loading page added at the start of MeetingStart is removed right after
                    // StartMeeting returns, before the long wait below.
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        PageManager.Instance.RemoveLoadingPage();
                    }));
                    // -1 means StartMeeting returned false and -2 means it threw; the completed
                    // handler reports the two codes differently.
                    if (result == false)
                    {
                        if (!isException)
                        {
                            evt.Result = -1;   //0=false,-1=error
                        }
                        else
                        {
                            evt.Result = -2;   //-2=exception

                        }
                        return;
                    }

                    // 会議終了まで待機
                    while (!SmartphoneDirectViewModel.Instance.IsMeetingEnd)
                    {
                        // The sender is this worker, so CancellationPending reflects a CancelAsync
                        // from an end button; because the loop sleeps 100 ms per turn, an end
                        // request is seen within about that time.
                        BackgroundWorker worker = (s as BackgroundWorker);
                        if (worker.CancellationPending == true)
                        {
                            evt.Cancel = true;
                            return;
                        }

                        Thread.Sleep(100);
                    }
                }
                catch (System.Exception)
                {
                    evt.Result = -1;   //0=false,-1=error
                }
            };
            meetingWorker.RunWorkerCompleted += (s, evt) =>
            {
                try
                {
                    // Result is read only when the run was not cancelled, because reading it after
                    // a cancel throws. The as int? cast gives null if Result is not an int.
                    if (!evt.Cancelled)
                    {
                        // 会議終了
                        int? result = evt.Result as int?;
                        // Errors are reported only when the worker was not cancelled; a user end
                        // or a normal end goes straight to the end processing.
                        if (result.HasValue)
                        {
                            // A Result of 0 means the meeting ended through IsMeetingEnd and
                            // raises nothing; -1 and -2 raise different errors before the teardown
                            // below.
                            if ((result.HasValue) && (result == -1))
                            {
                                // Shown as SmartphoneDirect_MeetingErrorEvent shows SERVER_CONNECT_ERROR.
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.SOFTAP_START_MEETING_ERROR, "Start Meeting Error!!"));
                            }
                            else if ((result.HasValue) && (result == -2))
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_MEETING_ERROR, "Start Meeting Error!!"));
                            }
                        }
                    }
                    // Whatever the outcome, cancelled or not, the meeting is torn down on a
                    // further worker while the loading page shows.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        PageManager.Instance.AddLoadingPage();
                    }));
                    // 会議終了処理(スレッド化);
                    BackgroundWorker worker = new BackgroundWorker();
                    // MeetingEndProcess runs on this worker, which keeps the UI thread free to
                    // draw the loading page.
                    worker.DoWork += (s2, evt2) =>
                    {
                        evt2.Result = 0;   //0=false,-1=error
                        try
                        {
                            this.MeetingEndProcess();
                        }
                        catch (System.Exception)
                        {
                            evt2.Result = -1;   //0=false,-1=error
                        }
                    };
                    worker.RunWorkerCompleted += (s2, evt2) =>
                    {
                        try
                        {
                            // After the teardown the view returns to the menu and IsProcessed and
                            // IsLinkUsed are cleared; when an end button was used, the menu is
                            // already showing and is simply set again.
                            setVisibillityVisible(ScreenType.LinkSelect);
                            SmartphoneDirectViewModel.Instance.IsProcessed = false;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                PageManager.Instance.RemoveLoadingPage();
                            }));
                            SharedDatas.Instance.IsLinkUsed = false;
                        }
                        catch (System.Exception)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                        }
                    };
                    worker.RunWorkerAsync();
                }
                catch (System.Exception)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                }
            };
            meetingWorker.RunWorkerAsync();

            // The screen is shown without waiting for StartMeeting, so a failure reported later
            // replaces an end screen that is already visible.
            if (isBaseUnit)
            {
                // 親機のためのボタンを表示
                setVisibillityVisible(ScreenType.MeetingEnd);
            }
            else
            {
                // 子機のためのボタンを表示
                setVisibillityVisible(ScreenType.MeetingChildEnd);
            }
            // IsLinkUsed is set true directly, right after the end screen is chosen.
            SharedDatas.Instance.IsLinkUsed = true;
        }

        /// <summary>
        /// 写真取込処理を開始する
        /// </summary>
        /// <param name="linkMode">接続モード(NFC/QRコード)</param>
        /// <param name="ipAddress">IPアドレス</param>
        private void PhotoImportStart(LinkMode linkMode, String ipAddress)
        {
            // NFC接続の場合はソフトAPを起動してから取込を開始する
            if (linkMode == LinkMode.NFC)
            {
                // For NFC, this PC starts the soft AP from the SSID and key the phone sent before
                // the import begins; a QR photo link already has its soft AP from
                // StartSoftAPForQR.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    PageManager.Instance.AddLoadingPage();
                }));

                // PhotoImportStart is called from SmartphoneDirect_ApInfoEvent, so this worker's
                // completed handler may not run on the UI thread; it reaches the UI only through
                // handlers that use the dispatcher.
                BackgroundWorker mWifiWorker = new BackgroundWorker();
                mWifiWorker.WorkerSupportsCancellation = true;
                mWifiWorker.DoWork += (s, evt) =>
                {
                    try
                    {
                        evt.Result = 0;   //0=false,-1=error
                        // ソフトAP起動
                        bool result = false;
                        result = SmartphoneDirect.StartSoftAp(SSID, SecurityPassword);
                        if (!result)
                        {
                            evt.Result = -1;   //0=false,-1=error
                        }
                    }
                    catch (System.Exception)
                    {
                        evt.Result = -1;   //0=false,-1=error
                    }
                };
                mWifiWorker.RunWorkerCompleted += (s, evt) =>
                {
                    try
                    {
                        // Cancelled is never true for this worker; if it were, only NFC receive
                        // would be stopped and the soft AP left running.
                        if (evt.Cancelled)
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_CONNECT_APCONNECT_ERROR, "start Soft AP Error!!"));
                            // 写真取込の開始さえしていなければSoftAPの終了をしてはいけないのでそのまま終了する
                            bool result = false;
                            try
                            {
                                result = SmartphoneDirect.EndNFCRecive();
                            }
                            catch (System.Exception)
                            {
                                result = false;
                            }
                            if (!result)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "start Soft AP Error!!"));
                            }
                        }
                        else if ((int)evt.Result == -1)
                        {
                            // ソフトAP異常終了処理
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_CONNECT_APCONNECT_ERROR, "start Soft AP Error!!"));

                            // When the AP fails to start, the soft AP and forced radios are ended
                            // and NFC receive is stopped. The PhotoImportEnd screen shown below
                            // stays until the error box closes.
                            SoftApEndProcess();

                            bool result = false;
                            try
                            {
                                result = SmartphoneDirect.EndNFCRecive();
                            }
                            catch (System.Exception)
                            {
                                result = false;
                            }
                            if (!result)
                            {
                                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "start Soft AP Error!!"));
                            }
                        }
                        else
                        {
                            // 取込開始処理
                            RunPhotoImport(linkMode, ipAddress);
                        }
                    }
                    catch (System.Exception)
                    {
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                    }
                };
                mWifiWorker.RunWorkerAsync();
            }
            else
            {
                // 取込開始処理
                RunPhotoImport(linkMode, ipAddress);
            }

            // 写真取込のための終了ボタンを表示
            setVisibillityVisible(ScreenType.PhotoImportEnd);
            // PhotoImportEnd is shown before the soft AP or the import is known to have started,
            // so the end button is available while they run.
            SharedDatas.Instance.IsLinkUsed = true;
        }

        /// <summary>
        /// 取込開始処理
        /// </summary>
        /// <param name="linkMode">接続モード(NFC/QRコード)</param>
        /// <param name="ipAddress">IPアドレス</param>
        private void RunPhotoImport(LinkMode linkMode, String ipAddress)
        {
            // StartPhotoImport runs on this worker, which keeps running, polling every 100 ms,
            // until IsPhotoImportEnd is set or the end button cancels it.
            photoImportWorker = new BackgroundWorker();
            // photoImportWorker is kept in the field so that PhotoImportEndButton_Click can cancel
            // it.
            photoImportWorker.WorkerSupportsCancellation = true;
            photoImportWorker.DoWork += (s, evt) =>
            {
                try
                {
                    evt.Result = 0;   //0=false,-1=error
                    
                    // 写真取込を開始。
                    bool result = false;
                    try
                    {
                        // StartPhotoImport receives the link mode and the phone's IP address from
                        // the AP event.
                        result = SmartphoneDirect.StartPhotoImport(linkMode, ipAddress);
                    }
                    catch (System.Exception)
                    {
                        result = false;
                        // An exception sets -1, which the completed handler turns into
                        // UNEXPECTED_CONNECT_ERROR instead of a return to the menu.
                        evt.Result = -1;   //0=false,-1=error
                    }

                    // ローディング画面を削除
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        PageManager.Instance.RemoveLoadingPage();
                    }));
                    // When StartPhotoImport returns false without throwing, Result stays 0, so the
                    // completed handler goes back to the menu with no error shown.
                    if (result == false)
                    {
                        return;
                    }

                    // 終了まで待機
                    while (!SmartphoneDirectViewModel.Instance.IsPhotoImportEnd)
                    {
                        // CancelAsync from the end button sets CancellationPending; the 100 ms
                        // sleep below limits how long a cancel waits before it is seen.
                        BackgroundWorker worker = (s as BackgroundWorker);
                        if (worker.CancellationPending == true)
                        {
                            evt.Cancel = true;
                            return;
                        }

                        Thread.Sleep(100);
                    }
                }
                catch (System.Exception)
                {
                    evt.Result = -1;   //0=false,-1=error
                }
            };
            photoImportWorker.RunWorkerCompleted += (s, evt) =>
            {
                try
                {
                    if (!evt.Cancelled)
                    {
                        // Result is read only on a run that was not cancelled; a cancelled run
                        // leaves the screen to the end button, which has already switched to the
                        // menu.
                        int? result = evt.Result as int?;
                        if ((result.HasValue) && (result == -1))
                        {
                            OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Start PhotoImport Error!!"));
                        }
                        else
                        {
                            setVisibillityVisible(ScreenType.LinkSelect);
                            SmartphoneDirectViewModel.Instance.IsProcessed = false;
                            SharedDatas.Instance.IsLinkUsed = false;
                        }
                    }
                }
                catch (System.Exception)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Start PhotoImport Error!!"));
                }
            };
            photoImportWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 会議終了処理を実施する
        /// 何かの異常が発生した際に全ての処理を終了するスレッド
        /// </summary>
        /// <returns>処理結果(エラー発生フラグ)</returns>
        private bool MeetingEndProcess()
        {
            // result is reused for each step, and isError records whether any step failed. A
            // failing step raises its error, and the next step still runs.
            bool result = false;
            bool isError = false;

            // 会議の終了処理
            try
            {
                // EndMeeting runs first, before the soft AP or the connection is ended.
                result = SmartphoneDirect.EndMeeting();
            }
            catch (System.Exception)
            {
                result = false;
            }
            if (!result)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "End Meeting Error!!"));
                isError = true;
            }

            // IsBaseUnit picks the network teardown: the host ends the soft AP it started, and the
            // child ends its connection to the host's soft AP.
            if (SmartphoneDirectViewModel.Instance.IsBaseUnit)
            {
                //親機終了処理
                try
                {
                    result = DeviceControls.SmartphoneDirect.EndSoftAp();
                }
                catch (System.Exception)
                {
                    result = false;
                }
                if (!result)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "End SoftAp Error!!"));
                    isError = true;
                }
            }
            else
            {
                //子機終了処理
                try
                {
                    result = DeviceControls.SmartphoneDirect.EndSoftApConnect();
                }
                catch (System.Exception)
                {
                    result = false;
                }
                if (!result)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "End SoftApConnect Error!!"));
                    isError = true;
                }
            }
            if (SmartphoneDirectViewModel.Instance.CurrentLinkMode == LinkMode.NFC)
            {
                // NFC リスナまたは会議開始ボタンを有効にする
                // NFC接続の場合のみ実施
                try
                {
                    result = SmartphoneDirect.EndNFCRecive();
                }
                catch (System.Exception)
                {
                    result = false;
                }
                if (!result)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "End NFC Error!!"));
                    isError = true;
                }
            }
            // Wi-Fi and NFC are switched off only when this control forced them on and they are
            // still on, so a radio the user had on stays on.
            if (this.IsForceWifiOn && QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.On)
            {
                // WiFi OFFに戻す
                QuickSetting.SetWiFi(SetLongTimeStatus.Off);
                this.IsForceWifiOn = false;
            }
            if (this.IsForceNfcOn && QuickSettingViewModel.Instance.NfcStatus == SetLongTimeStatus.On)
            {
                // NFC OFF に戻す
                QuickSetting.SetNfc(SetLongTimeStatus.Off);
                this.IsForceNfcOn = false;
            }

            // true means at least one step failed, and each failure has already raised its own
            // error.
            return isError;
        }

        /// <summary>
        /// 写真取込終了処理を実施する
        /// 何かの異常が発生した際に全ての処理を終了するスレッド
        /// </summary>
        /// <returns>処理結果(エラー発生フラグ)</returns>
        private bool PhotoImportEndProcess()
        {
            DeviceControls.PhotoImportManager.PrintDebugMessage("PhotoImportEndProcess()");
            bool result = false;
            bool isError = false;

            // The loading page is queued here and removed in the worker's completed handler after
            // the teardown steps have run.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                PageManager.Instance.AddLoadingPage();
            }));

            // The teardown runs on a worker, so this method returns as soon as the worker is
            // started; result and isError are captured by the lambda and written from the worker
            // thread.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += (s, evt) =>
            {
                // 写真取込の終了処理
                try
                {
                    // EndPhotoImport, EndSoftAp and, in NFC mode, EndNFCRecive run in turn; a
                    // failure in one raises its error and the next still runs.
                    result = DeviceControls.SmartphoneDirect.EndPhotoImport();
                }
                catch (System.Exception)
                {
                    result = false;
                }
                if (!result)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.START_PHOTE_WIFI_ERROR, "End PhotoImport Error!!"));
                    isError = true;
                }

                // ソフトAPの終了処理
                try
                {
                    result = DeviceControls.SmartphoneDirect.EndSoftAp();
                }
                catch (System.Exception)
                {
                    result = false;
                }
                if (!result)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Start PhotoImport Error!!"));
                    isError = true;
                }

                if (SmartphoneDirectViewModel.Instance.CurrentLinkMode == LinkMode.NFC)
                {
                    // NFC リスナまたは会議開始ボタンを有効にする
                    // NFC接続の場合のみ実施
                    try
                    {
                        result = SmartphoneDirect.EndNFCRecive();
                    }
                    catch (System.Exception)
                    {
                        result = false;
                    }
                    if (!result)
                    {
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Start PhotoImport Error!!"));
                        isError = true;
                    }
                }

                // Forced radios are switched back off at the end of the teardown, as in
                // MeetingEndProcess and SoftApEndProcess.
                if (this.IsForceWifiOn && QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.On)
                {
                    // WiFi OFFに戻す
                    QuickSetting.SetWiFi(SetLongTimeStatus.Off);
                    this.IsForceWifiOn = false;
                }
                if (this.IsForceNfcOn && QuickSettingViewModel.Instance.NfcStatus == SetLongTimeStatus.On)
                {
                    // NFC OFF に戻す
                    QuickSetting.SetNfc(SetLongTimeStatus.Off);
                    this.IsForceNfcOn = false;
                }
            };
            worker.RunWorkerCompleted += (s, evt) =>
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    PageManager.Instance.RemoveLoadingPage();
                }));
            };
            worker.RunWorkerAsync();

            return isError;
        }

        /// <summary>
        /// ソフトＡＰ終了処理を実施する
        /// 何かの異常が発生した際に全ての処理を終了するスレッド
        /// </summary>
        /// <returns>処理結果(エラー発生フラグ)</returns>
        private bool SoftApEndProcess()
        {
            bool result = false;
            bool isError = false;

            //親機と子機の切断処理のみ
            try
            {
                // SoftApEndProcess ends only the soft AP and the forced radios; callers that also
                // started NFC receive, such as the host button and PhotoImportStart, stop it
                // themselves afterwards.
                result = SmartphoneDirect.EndSoftAp();
            }
            catch (System.Exception)
            {
                result = false;
            }
            if (!result)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Start Meeting Error!!"));
                isError = true;
            }

            if (this.IsForceWifiOn && QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.On)
            {
                // WiFi OFFに戻す
                QuickSetting.SetWiFi(SetLongTimeStatus.Off);
                this.IsForceWifiOn = false;
            }
            if (this.IsForceNfcOn && QuickSettingViewModel.Instance.NfcStatus == SetLongTimeStatus.On)
            {
                // NFC OFF に戻す
                QuickSetting.SetNfc(SetLongTimeStatus.Off);
                this.IsForceNfcOn = false;
            }

            return isError;
        }

        /// <summary>
        /// ユーザーコントロールロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// リンク機能ヘルプ表示
        /// </summary>
        /// <param name="isForceDisplay">強制表示するかどうか</param>
        public void ShowLinkHelp(bool isForceDisplay)
        {
            // Unless forced, the help is shown only while NeedShow allows it for this page.
            if (!isForceDisplay)
            {
                // NeedShow decides whether the help for SMARTPHONE_DIRECT is due; a false answer
                // ends the call before anything is built.
                if (PageManager.Instance.NeedShow(Howto.PageBitId.SMARTPHONE_DIRECT) == false)
                {
                    return;
                }
            }

            // HowToData carries the page id, one tutorial image and the checkbox and force flags
            // into the Howto page.
            Howto.HowToData data = new Howto.HowToData();
            data.bitId = Howto.PageBitId.SMARTPHONE_DIRECT;
            data.hasNextButton = true;

            // 使い方画像データ設定
            List<BitmapImage> imgList = new List<BitmapImage>();
            // The image is loaded through a pack URI from the resources of the Assets assembly.
            BitmapImage link_img = new BitmapImage(new Uri("pack://application:,,,/Assets;component/Image/Tutorial/Link/link_tuto.png"));
            imgList.Add(link_img);
            data.images = imgList;
            data.displayCheckbox = true;
            data.isForceDisplay = isForceDisplay;

            Howto howto = new Howto(data);
            // On a forced display the do-not-show-again checkbox is hidden.
            if (isForceDisplay == true)
            {
                howto.confirmCheck.Visibility = Visibility.Collapsed;
            }
            PageManager.Instance.AddLargeSubPage2(howto);
        }

        /// <summary>
        /// リンク機能　QR第一回起動ポップアップ
        /// </summary>
        public void ShowQRFirstStartHelp()
        {
            bool isDisplayQRCodeFirstStart = true;

            // リンク機能でQRコードが使われていたら
            string registoryValue = string.Empty;
            // GetValue reads the IsDisplayQRFirstStart setting into registoryValue; this is the
            // same setting that the OK handler below writes with SetValue.
            SmartphoneDirect.GetValue("IsDisplayQRFirstStart", out registoryValue, string.Empty);

            // Any stored value other than "false", including a missing one, shows the popup.
            switch (registoryValue)
            {
                // Only an exact "false" suppresses the popup, because string switches are
                // case-sensitive; "False", "true" or any other text shows it.
                case "true":
                    isDisplayQRCodeFirstStart = true;
                    break;
                case "false":
                    isDisplayQRCodeFirstStart = false;
                    break;
                default:
                    isDisplayQRCodeFirstStart = true;
                    break;
            }

            if (isDisplayQRCodeFirstStart)
            {
                string title = LanguageResources.Properties.Resources.LINK_HINT_ENABLE_QRCODE_TITLE;
                string message = LanguageResources.Properties.Resources.LINK_HINT_ENABLE_QRCODE_CONTENT;
                MessageBoxControl alert = new MessageBoxControl();
                alert.CancelButton.Visibility = Visibility.Collapsed;
                alert.SetText(title, message);
                // Pressing OK writes "false", so from then on the switch above suppresses the
                // popup.
                alert.OkButton.Click += ShowQRFirstStartHelpMessageBoxOkButton_Click;
                PageManager.Instance.AddSubPage(alert);
            }
        }

        /// <summary>
        /// リンク機能　QR第一回起動メッセージボックスのOKボタンが押された時
        /// </summary>
        private void ShowQRFirstStartHelpMessageBoxOkButton_Click(object sender, RoutedEventArgs e)
        {
            // 次回以降は表示しない
            SmartphoneDirect.SetValue("IsDisplayQRFirstStart", "false");
        }

        /// <summary>
        /// スクロール端でのウィンドウのバウンドを抑止する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            // Marking the event handled stops WPF from moving the window when a touch scroll
            // reaches the end of the ScrollViewer.
            e.Handled = true;
        }
        
        /// <summary>
        ///【1.0廃止】 インストールキャンセルボタンが押さて時に呼ばれるイベント  (会議、共有接続QRコード表示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickAgentInstallCancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool result1 = false;
                try
                {
                    // EndAndroidApp is called before leaving the install screen. A false return or
                    // an exception raises an error, and the install screen stays until the error
                    // box closes.
                    result1 = SmartphoneDirect.EndAndroidApp();
                }
                catch (System.Exception)
                {
                    result1 = false;
                }
                if(!result1)
                {                   
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Start PhotoImport Error!!"));
                }
                else
                {
                    // Any mode other than Meeting returns to the photo NFC waiting screen.
                    if(ProcessMode == AppMode.Meeting)
                    {
                        // The return target is the NFC waiting screen of the current mode:
                        // MeetingStartNFC for Meeting, and PhotoImportStartNFC for Photo and for
                        // any other mode.
                        setVisibillityVisible(ScreenType.MeetingStartNFC);
                    }
                    else
                    {
                        setVisibillityVisible(ScreenType.PhotoImportStartNFC);
                    }
                }
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// Restores only the radios this control forced on and stops NFC receive if this control
        /// started it; the soft AP is not touched.
        /// </summary>
        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            //AP を起動せず リンク機能内でNFCを有効にしたときにだけ、もとの状態に戻す

            try
            {
                // A radio is switched off only if its Force flag is set and it is still on; a
                // radio the user already turned off is not touched again.
                if (this.IsForceWifiOn && QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.On)
                {
                    // WiFi OFFに戻す
                    QuickSetting.SetWiFi(SetLongTimeStatus.Off);
                    this.IsForceWifiOn = false;
                }
                if (this.IsForceNfcOn && QuickSettingViewModel.Instance.NfcStatus == SetLongTimeStatus.On)
                {
                    // NFC OFF に戻す
                    QuickSetting.SetNfc(SetLongTimeStatus.Off);
                    this.IsForceNfcOn = false;
                }
                // The NFC start paths set IsStartNFCReceive; it is cleared here after the stop
                // attempt, whether or not EndNFCRecive succeeded.
                if (this.IsStartNFCReceive)
                {
                    bool result = false;
                    try
                    {
                        result = SmartphoneDirect.EndNFCRecive();
                    }
                    catch (System.Exception)
                    {
                        result = false;
                    }
                    if (!result)
                    {
                        OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "end nfc receive Error!!"));
                    }
                    this.IsStartNFCReceive = false;
                }

                // 画面遷移(リンク対象選択)
                setVisibillityVisible(ScreenType.LinkSelect);
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// The QR waiting screens have a soft AP running, so going back ends it on a worker first;
        /// only Wi-Fi is restored here, because the QR path never forces NFC on.
        /// </summary>
        private void BackPageQRButton_Click(object sender, RoutedEventArgs e)
        {
            // ソフトAPの終了処理
            PageManager.Instance.AddLoadingPage();

            // The worker is created in a Click handler on the UI thread, so its completed handler
            // runs on the UI thread and calls RemoveLoadingPage directly.
            BackgroundWorker mWifiWorker = new BackgroundWorker();
            mWifiWorker.WorkerSupportsCancellation = true;
            mWifiWorker.DoWork += (s, evt) =>
            {
                evt.Result = 0;   //0=false,-1=error
                try
                {
                    bool result = false;
                    result = SmartphoneDirect.EndSoftAp();
                    if (!result)
                    {
                        evt.Result = -1;   //0=false,-1=error
                    }
                }
                catch (System.Exception)
                {
                    evt.Result = -1;   //0=false,-1=error
                }
            };
            mWifiWorker.RunWorkerCompleted += (s, evt) =>
            {
                // A failed EndSoftAp raises an error, but the view still returns to the menu
                // below.
                if ((int)evt.Result == -1)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                }

                try
                {
                    if (this.IsForceWifiOn && QuickSettingViewModel.Instance.WiFiStatus == SetLongTimeStatus.On)
                    {
                        // WiFi OFFに戻す
                        QuickSetting.SetWiFi(SetLongTimeStatus.Off);
                        this.IsForceWifiOn = false;
                    }
                }
                catch (System.Exception)
                {
                    OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
                }
                setVisibillityVisible(ScreenType.LinkSelect);
                PageManager.Instance.RemoveLoadingPage();
            };
            mWifiWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Shows the link help in forced mode, so NeedShow is bypassed and the do-not-show-again
        /// checkbox is hidden.
        /// </summary>
        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ヘルプ表示
                ShowLinkHelp(true);
            }
            catch (System.Exception)
            {
                OnRaiseConnectErrorEvent(new ConnectErrorEventArgs((int)ConnectErrorEventArgs.ConnectErrorEventType.UNEXPECTED_CONNECT_ERROR, "Exception!!"));
            }
        }

        /// <summary>
        /// Switches between the plain and the asterisk text of the meeting host password. IsChecked
        /// is a bool?, so a null state counts as unchecked and shows the asterisks.
        /// </summary>
        private void MtgPasswordCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // クリックされたら、パスワード表示/非表示の切り替えを実行する
            if (MtgPasswordCheckBox.IsChecked == true)
            {
                MtgPasswordShowText.Visibility = Visibility.Visible;
                MtgPasswordHideText.Visibility = Visibility.Collapsed;
            }
            else
            {
                MtgPasswordShowText.Visibility = Visibility.Collapsed;
                MtgPasswordHideText.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same switch as the host version, for the meeting child password texts.
        /// </summary>
        private void MtgChildPasswordCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // クリックされたら、パスワード表示/非表示の切り替えを実行する
            if (MtgChildPasswordCheckBox.IsChecked == true)
            {
                MtgChildPasswordShowText.Visibility = Visibility.Visible;
                MtgChildPasswordHideText.Visibility = Visibility.Collapsed;
            }
            else
            {
                MtgChildPasswordShowText.Visibility = Visibility.Collapsed;
                MtgChildPasswordHideText.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same switch, for the photo import password texts.
        /// </summary>
        private void PhotoPasswordCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // クリックされたら、パスワード表示/非表示の切り替えを実行する
            if (PhotoPasswordCheckBox.IsChecked == true)
            {
                PhotoPasswordShowText.Visibility = Visibility.Visible;
                PhotoPasswordHideText.Visibility = Visibility.Collapsed;
            }
            else
            {
                PhotoPasswordShowText.Visibility = Visibility.Collapsed;
                PhotoPasswordHideText.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Same switch, for the shared connection password texts.
        /// </summary>
        private void ConnectPasswordCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // クリックされたら、パスワード表示/非表示の切り替えを実行する
            if (ConnectPasswordCheckBox.IsChecked == true)
            {
                ConnectPasswordShowText.Visibility = Visibility.Visible;
                ConnectPasswordHideText.Visibility = Visibility.Collapsed;
            }
            else
            {
                ConnectPasswordShowText.Visibility = Visibility.Collapsed;
                ConnectPasswordHideText.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Ssidとパスワードの文字列をコントロールに反映させる。
        /// </summary>
        private void SetSsidAndPasswordText()
        {
            // パスワード保持文字列
            string hidePassword = string.Empty;
            // One asterisk is shown for each password character, e.g. an 8-character key is shown
            // as ********.
            for (int count = 0; count < SecurityPassword.Length; count++)
            {
                // hidePassword takes its length from SecurityPassword at call time and is captured
                // by the queued action below.
                hidePassword += "*";
            }

            // Invokeメソッドを使用して、コントロールを操作する
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // SSID and SecurityPassword are read when the queued action runs on the UI thread,
                // while hidePassword was fixed at call time. The same three values fill the
                // meeting host, meeting child, photo and connect screens.
                MtgSsidText.Text = SSID;
                MtgPasswordShowText.Text = this.SecurityPassword;
                MtgPasswordHideText.Text = hidePassword;
                MtgChildSsidText.Text = SSID;
                MtgChildPasswordShowText.Text = this.SecurityPassword;
                MtgChildPasswordHideText.Text = hidePassword;
                PhotoSsidText.Text = SSID;
                PhotoPasswordShowText.Text = this.SecurityPassword;
                PhotoPasswordHideText.Text = hidePassword;
                ConnectSsidText.Text = SSID;
                ConnectPasswordShowText.Text = this.SecurityPassword;
                ConnectPasswordHideText.Text = hidePassword;
            }));
        }

        /// <summary>
        /// Opens an animated help box on NFC touching, with its Cancel button hidden and the
        /// LINK_HINT_HOW_TO_USE_NFC title.
        /// </summary>
        private void hyperlinkHowToNfcTouch_Click(object sender, RoutedEventArgs e)
        {
            AnimeBoxControl animeBoxControl = new AnimeBoxControl();
            animeBoxControl.CancelButton.Visibility = Visibility.Collapsed;
            animeBoxControl.SetTitle(LanguageResources.Properties.Resources.LINK_HINT_HOW_TO_USE_NFC);
            PageManager.Instance.AddSubPage(animeBoxControl);
        }

        /// <summary>
        /// Turns the hovered hyperlink red. For a sender that is not a Hyperlink, the as cast gives
        /// null and the method returns without changing anything.
        /// </summary>
        private void hyperlink_how_to_nfc_touch_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Hyperlink hyperlinkSender = sender as Hyperlink;
            if (hyperlinkSender == null)
            {
                return;
            }
            hyperlinkSender.Foreground = Brushes.Red;
        }

        /// <summary>
        /// Sets a fixed opaque colour from ARGB components when the pointer leaves, replacing the
        /// red set on enter.
        /// </summary>
        private void hyperlink_how_to_nfc_touch_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            Hyperlink hyperlinkSender = sender as Hyperlink;
            if (hyperlinkSender == null)
            {
                return;
            }
            hyperlinkSender.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 86, 153, 221));
        }
    }
}
