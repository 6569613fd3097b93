/*
 * Holds the input-assist settings as enum values: a line count, several SetStatus switches, and
 * default key, character and edit types. Because the constructor is private, the static Instance
 * is the only object, so every caller reads and writes the same values. Each setter stores the
 * value and calls OnPropertyChanged with the property name only if it differs from what is held.
 */
namespace VmControls
{
	public class ImeAssistViewModel : VmBase
	{
		/// <summary>
		/// The static initializer is the only place an object is created, so Instance always
		/// returns this one.
		/// </summary>
		private static ImeAssistViewModel instance = new ImeAssistViewModel();
        private ImeLineCount _lineCount;
        private SetStatus _tapIcon;
        private SetStatus _defaultSmartTextInput;
        private KeyType _defaultStringInput;
        private CharacterType _defaultStringType;
        /// <summary>
        /// Initialized to EDIT, so readers see that mode before any assignment; the other enum
        /// fields start at their type's default value.
        /// </summary>
        private EditType _defaultStringInputMode = EditType.EDIT;
        private SetStatus _connectionPrediction;
        private SetStatus _startupStatus;


		/**
		 * コンストラクタ
		 * 外部からnewされないようにする
		 **/
		private ImeAssistViewModel()
		{
		}

		/**
		 * インスタンスを返す
		 **/
		public static ImeAssistViewModel Instance
		{
			get { return instance; }
		}

        /**
         * 文字行数
         */
        public ImeLineCount LineCount
        {
            get
            {
                return _lineCount;
            }
            set
            {
                // Enum comparison is by underlying value, so assigning the current value again
                // raises no notification.
                if (_lineCount != value)
                {
                    _lineCount = value;
                    // The name passed to OnPropertyChanged is typed by hand and must be kept equal
                    // to the property name if the property is renamed.
                    OnPropertyChanged("LineCount");
                }
            }
        }

        /**
         * タップによる表示・非表示切替
         */
        public SetStatus TapIcon
        {
            get
            {
                return _tapIcon;
            }
            set
            {
                if (_tapIcon != value)
                {
                    _tapIcon = value;
                    OnPropertyChanged("TapIcon");
                }
            }
        }

        /**
         * 定型文入力画面再考セレクタ
         */
        public SetStatus DefaultSmartTextInput
        {
            get
            {
                return _defaultSmartTextInput;
            }
            set
            {
                if (_defaultSmartTextInput != value)
                {
                    _defaultSmartTextInput = value;
                    OnPropertyChanged("DefaultSmartTextInput");
                }
            }
        }

        /**
         * 定型文入力画面ディフォルト表示言語
         */
        public KeyType DefaultStringInput
        {
            get
            {
                return _defaultStringInput;
            }
            set
            {
                if (_defaultStringInput != value)
                {
                    _defaultStringInput = value;
                    OnPropertyChanged("DefaultStringInput");
                }
            }
        }

        /**
         * 定型文入力画面ディフォルト文字入力モード
         */
        public CharacterType DefaultStringType
        {
            get
            {
                return _defaultStringType;
            }
            set
            {
                if (_defaultStringType != value)
                {
                    _defaultStringType = value;
                    OnPropertyChanged("DefaultStringType");
                }
            }
        }

        /**
         * 定型文入力画面ディフォルトインプットモード
         */
        public EditType DefaultStringInputMode
        {
            get
            {
                return _defaultStringInputMode;
            }
            set
            {
                // Assigning EDIT before any other value is a no-op, because the field already
                // starts there.
                if (_defaultStringInputMode != value)
                {
                    _defaultStringInputMode = value;
                    OnPropertyChanged("DefaultStringInputMode");
                }
            }
        }

        /**
         * 接続先提案
         */
        public SetStatus ConnectionPrediction
        {
            get
            {
                return _connectionPrediction;
            }
            set
            {
                if (_connectionPrediction != value)
                {
                    _connectionPrediction = value;
                    OnPropertyChanged("ConnectionPrediction");
                }
            }
        }

        /**
         * 起動時の表示状態
         */
        public SetStatus StartupStatus
        {
            get
            {
                return _startupStatus;
            }
            set
            {
                if (_startupStatus != value)
                {
                    _startupStatus = value;
                    OnPropertyChanged("StartupStatus");
                }
            }
        }
	} // public class ImeAssistViewModel : VmBase
} // namespace VmControls
