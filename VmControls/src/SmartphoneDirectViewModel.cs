/*
 * Holds the display state for the smartphone link screens in one shared view model. Meeting,
 * photo-import, connection-check and agent-install panels are shown or hidden through Visibility
 * properties, alongside flags, count strings and Wi-Fi credentials. Each setter stores a new value
 * and calls OnPropertyChanged with the property's name only when the value differs, so bound views
 * refresh without redundant notifications. SecurityKeyText feeds the masked SecurityKeyHideText,
 * and CurrentLinkMode drives the NFC and QR visibility pair, so those derived values change
 * through their source property.
 */
using System;
using System.Windows;

namespace VmControls
{
    /// <summary>
    /// OnPropertyChanged comes from VmBase; every notification below passes the property name as a
    /// string literal, so renaming a property means changing its matching string and any binding
    /// paths as well.
    /// </summary>
    public class SmartphoneDirectViewModel : VmBase
    {
        #region Constructor

        /// <summary>
        /// Sets nothing, leaving every field at its default; the static field below calls it once
        /// to build the instance returned by Instance.
        /// </summary>
        public SmartphoneDirectViewModel() { }

        #endregion

        #region Singleton
        /// <summary>
        /// インスタンスは一つだけ
        /// </summary>
        private static SmartphoneDirectViewModel instance = new SmartphoneDirectViewModel();

        /// <summary>
        /// プロパティ
        /// </summary>
        public static SmartphoneDirectViewModel Instance
        {
            // Returns the same object on every call, so every screen that reads Instance sees and
            // changes one shared state.
            get { return instance; }
        }
        #endregion

        #region レスポンス状態

        /// <summary>
        /// 処理済みFlag
        /// </summary>
        public bool IsProcessed { get; set; }

        #endregion

        #region 会議モード表示変数

        /// <summary>
        /// Visibility fields default to Visibility.Visible, the enum's zero value, so every panel
        /// starts shown until a caller assigns Collapsed or Hidden.
        /// </summary>
        private Visibility _meetingStartNFCVisibility;         // 子機画面(開始)
        private Visibility _meetingStartQRVisibility;          // 子機画面(開始)
        private Visibility _meetingEndVisibility;              // 子機画面(終了)
        private Visibility _meetingChildEndVisibility;         // 子機画面(完了)
        private Visibility _linkSelectVisibility;              // 子機画面(リンク先選択)

        /// <summary>
        /// Boolean flags start false, and their setters notify only on a real change, so assigning
        /// false to a fresh instance raises nothing.
        /// </summary>
        private bool _isTdlStart;                           // 子機画面接続開始状態
        private bool _isBaseUnit;                           // 親機選択
        private bool _isOneTime;                            //ワンタイムリンクキー
        private bool _isNfcTouch;                           // NFCタッチ方式
        private bool _isMeetingEnd;                         // 子機画面リンク終了状態
        #endregion

        //写真取込み

        #region 写真取込モード表示変数
        private Visibility _photoImportStartNFCVisibility;       // 子機画面(開始)
        private Visibility _photoImportStartQRVisibility;        // 子機画面(開始)
        private Visibility _photoImportEndVisibility;            // 子機画面(終了)

        private bool _isPhotoImportEnd;                       // 写真取込画面完了状態
        /// <summary>
        /// The count and the maximum are kept as strings and start as null, so any number
        /// formatting is done by the caller before assigning.
        /// </summary>
        private string _photoImportCount;                        //写真取込完了数
        private string _photoImportMax;                          //写真取込最大数
        #endregion

        //SSID
        #region SSID
        private string _ssidText = "";
        /// <summary>
        /// Notifies only when the text changes; the backing field starts as an empty string.
        /// </summary>
        public string SsidText
        {
            get { return _ssidText; }
            set
            {
                if (_ssidText != value)
                {
                    _ssidText = value;
                    OnPropertyChanged("SsidText");
                }
            }
        }

        /// <summary>
        /// Starts as an empty string, so SecurityKeyHideText has a length to read before any key is
        /// assigned.
        /// </summary>
        private string _securityKeyText = "";
        public string SecurityKeyText
        {
            get { return _securityKeyText; }
            set
            {
                if (_securityKeyText != value)
                {
                    _securityKeyText = value;
                    OnPropertyChanged("SecurityKeyText");
                    // The masked text is derived from this field, so its notification is raised
                    // here as well; without it a view bound to SecurityKeyHideText would keep
                    // showing the old number of asterisks.
                    OnPropertyChanged("SecurityKeyHideText");
                }
            }
        }

        /// <summary>
        /// Read-only with no backing field; the masked text is rebuilt from _securityKeyText on
        /// every read.
        /// </summary>
        public string SecurityKeyHideText
        {
            get
            {
                String text = String.Empty;
                // Appends one asterisk per character, so a key of "abc" yields "***" and an empty
                // key yields an empty string: the length shows, the characters do not.
                for (int i = 0; i < _securityKeyText.Length; i++)
                {
                    text += "*";
                }

                return text;
            }
        }
        
        #endregion

        #region 接続確認
        /// <summary>
        /// 親機画面(開始)
        /// </summary>
        private Visibility _connectStartVisibility;
        /// <summary>
        /// 親機画面(終了)
        /// </summary>
        private Visibility _connectEndVisibility;

        /// <summary>
        /// 子機登録(台数)
        /// </summary>
        private string _netwrokConnectTerminalCount;

        /// <summary>
        /// 子機の端末名
        /// </summary>
        private string _connectComputerName;

        #endregion

        #region クイックアップエージェントインストール
        /// <summary>
        /// クイックアップエージェントインストール
        /// </summary>
        private Visibility _quickAgentInstallVisibility;
        #endregion

        #region プロパティ
        /// <summary>
        /// The Visibility properties below share one pattern: compare with the backing field,
        /// store, then notify under the property's own name.
        /// </summary>
        public Visibility MeetingStartNFCVisibility
        {
            get { return _meetingStartNFCVisibility; }
            set
            {
                if (_meetingStartNFCVisibility != value)
                {
                    _meetingStartNFCVisibility = value;
                    OnPropertyChanged("MeetingStartNFCVisibility");
                }
            }
        }
        public Visibility MeetingStartQRVisibility
        {
            get { return _meetingStartQRVisibility; }
            set
            {
                if (_meetingStartQRVisibility != value)
                {
                    _meetingStartQRVisibility = value;
                    OnPropertyChanged("MeetingStartQRVisibility");
                }
            }
        }
        public Visibility MeetingEndVisibility
        {
            get { return _meetingEndVisibility; }
            set
            {
                if (_meetingEndVisibility != value)
                {
                    _meetingEndVisibility = value;
                    OnPropertyChanged("MeetingEndVisibility");
                }
            }
        }

        public Visibility MeetingChildEndVisibility
        {
            get { return _meetingChildEndVisibility; }
            set
            {
                if (_meetingChildEndVisibility != value)
                {
                    _meetingChildEndVisibility = value;
                    OnPropertyChanged("MeetingChildEndVisibility");
                }
            }
        }

        public Visibility LinkSelectVisibility
        {
            get { return _linkSelectVisibility; }
            set
            {
                if (_linkSelectVisibility != value)
                {
                    _linkSelectVisibility = value;
                    OnPropertyChanged("LinkSelectVisibility");
                }
            }
        }

        public Visibility PhotoImportStartNFCVisibility
        {
            get { return _photoImportStartNFCVisibility; }
            set
            {
                if (_photoImportStartNFCVisibility != value)
                {
                    _photoImportStartNFCVisibility = value;
                    OnPropertyChanged("PhotoImportStartNFCVisibility");
                }
            }
        }
        public Visibility PhotoImportStartQRVisibility
        {
            get { return _photoImportStartQRVisibility; }
            set
            {
                if (_photoImportStartQRVisibility != value)
                {
                    _photoImportStartQRVisibility = value;
                    OnPropertyChanged("PhotoImportStartQRVisibility");
                }
            }
        }
        public Visibility PhotoImportEndVisibility
        {
            get { return _photoImportEndVisibility; }
            set
            {
                if (_photoImportEndVisibility != value)
                {
                    _photoImportEndVisibility = value;
                    OnPropertyChanged("PhotoImportEndVisibility");
                }
            }
        }

        /// <summary>
        /// Tracks whether the link screen connection has started; like the other flags it notifies
        /// only on change.
        /// </summary>
        public bool IsTdlStart
        {
            get { return _isTdlStart; }
            set
            {
                if (_isTdlStart != value)
                {
                    _isTdlStart = value;
                    OnPropertyChanged("IsTdlStart");
                }
            }
        }
        /// <summary>
        /// 親機
        /// </summary>
        public bool IsBaseUnit
        {
            get { return _isBaseUnit; }
            set
            {
                if (_isBaseUnit != value)
                {
                    _isBaseUnit = value;
                    OnPropertyChanged("IsBaseUnit");
                }
            }
        }

        /// <summary>
        /// ワンタイムリンクキー
        /// </summary>
        public bool IsOneTime
        {
            get { return _isOneTime; }
            set
            {
                if (_isOneTime != value)
                {
                    _isOneTime = value;
                    OnPropertyChanged("IsOneTime");
                }
            }
        }

        public bool IsNfcTouch
        {
            get { return _isNfcTouch; }
            set
            {
                if (_isNfcTouch != value)
                {
                    _isNfcTouch = value;
                    OnPropertyChanged("IsNfcTouch");
                }
            }
        }

        public bool IsMeetingEnd
        {
            get { return _isMeetingEnd; }
            set
            {
                if (_isMeetingEnd != value)
                {
                    _isMeetingEnd = value;
                    OnPropertyChanged("IsMeetingEnd");
                }
            }
        }

        public bool IsPhotoImportEnd
        {
            get { return _isPhotoImportEnd; }
            set
            {
                if (_isPhotoImportEnd != value)
                {
                    _isPhotoImportEnd = value;
                    OnPropertyChanged("IsPhotoImportEnd");
                }
            }

        }

        public Visibility ConnectStartVisibility
        {
            get { return _connectStartVisibility; }
            set
            {
                if (_connectStartVisibility != value)
                {
                    _connectStartVisibility = value;
                    OnPropertyChanged("ConnectStartVisibility");
                }
            }
        }
        public Visibility ConnectEndVisibility
        {
            get { return _connectEndVisibility; }
            set
            {
                if (_connectEndVisibility != value)
                {
                    _connectEndVisibility = value;
                    OnPropertyChanged("ConnectEndVisibility");
                }
            }
        }

        /// <summary>
        /// String inequality compares content, so assigning an equal string built elsewhere raises
        /// no notification.
        /// </summary>
        public string PhotoImportCount
        {
            get { return _photoImportCount; }
            set
            {
                if (_photoImportCount != value)
                {
                    _photoImportCount = value;
                    OnPropertyChanged("PhotoImportCount");
                }
            }

        }

        /// <summary>
        /// Backed by _photoImportMax but notified under the name PhotoImportMaxCount, which is the
        /// name bindings must use.
        /// </summary>
        public string PhotoImportMaxCount
        {
            get { return _photoImportMax; }
            set
            {
                if (_photoImportMax != value)
                {
                    _photoImportMax = value;
                    OnPropertyChanged("PhotoImportMaxCount");
                }
            }


        }

        /// <summary>
        /// The property name and the notification string are spelled identically; bindings must use
        /// this exact spelling.
        /// </summary>
        public string NetwrokConnectTerminalCount
        {
            get { return _netwrokConnectTerminalCount; }
            set
            {
                if (_netwrokConnectTerminalCount != value)
                {
                    _netwrokConnectTerminalCount = value;
                    OnPropertyChanged("NetwrokConnectTerminalCount");
                }
            }


        }

        public string ConnectComputerName
        {
            get { return _connectComputerName; }
            set
            {
                if (_connectComputerName != value)
                {
                    _connectComputerName = value;
                    OnPropertyChanged("ConnectComputerName");
                }
            }

        }

        /// <summary>
        /// Behaves like the other Visibility setters, only written with explicit this qualifiers;
        /// the panel starts Visible until assigned.
        /// </summary>
        public Visibility QuickAgentInstallVisibility
        {
            get
            {
                return _quickAgentInstallVisibility;
            }
            set
            {
                if (this._quickAgentInstallVisibility != value)
                {
                    this._quickAgentInstallVisibility = value;
                    this.OnPropertyChanged("QuickAgentInstallVisibility");
                }
            }
        }

        #endregion

        /// <summary>
        /// Defaults to LinkMode.NFC, the enum's first member, yet LinkNFCVisibility and
        /// LinkQRVisibility both stay Visible until this setter first runs.
        /// </summary>
        private LinkMode _currentLinkMode;
        public LinkMode CurrentLinkMode
        {
            get
            {
                return _currentLinkMode;
            }
            set
            {
                // Stores the value without a notification for CurrentLinkMode itself; views learn
                // of the change only through the two visibility properties set below.
                if (_currentLinkMode != value)
                {
                    _currentLinkMode = value;
                }

                // The switch runs on every assignment, even when the mode is unchanged, and
                // reapplies the pair: QRCode sets NFC Collapsed and QR Visible, and each of those
                // setters notifies only if its value actually changed.
                switch (value)
                {
                    case VmControls.LinkMode.NFC:
                        this.LinkNFCVisibility = Visibility.Visible;
                        this.LinkQRVisibility = Visibility.Collapsed;
                        break;
                    case VmControls.LinkMode.QRCode:
                        this.LinkNFCVisibility = Visibility.Collapsed;
                        this.LinkQRVisibility = Visibility.Visible;
                        break;
                }
            }
        }

        private Visibility _linkNFCVisibility;
        /// <summary>
        /// Written by CurrentLinkMode; assigning it directly can leave it out of step with the
        /// current mode.
        /// </summary>
        public Visibility LinkNFCVisibility
        {
            get { return _linkNFCVisibility; }
            set
            {
                if (_linkNFCVisibility != value)
                {
                    _linkNFCVisibility = value;
                    OnPropertyChanged("LinkNFCVisibility");
                }
            }
        }
        private Visibility _linkQRVisibility;
        /// <summary>
        /// Always set opposite to LinkNFCVisibility by CurrentLinkMode, so exactly one of the two
        /// link panels is shown after a mode is assigned.
        /// </summary>
        public Visibility LinkQRVisibility
        {
            get { return _linkQRVisibility; }
            set
            {
                if (_linkQRVisibility != value)
                {
                    _linkQRVisibility = value;
                    OnPropertyChanged("LinkQRVisibility");
                }
            }
        }
    }
}
