/*
 * Holds the quick-setting values shared through the single Instance: WiFi, LTE, Bluetooth, GPS and
 * NFC states as SetLongTimeStatus; mute and screen rotation as SetStatus; brightness, backlight
 * time, image quality, resolution and screen size as integers; two flags for backlight time and
 * image quality; and a network profile string. Every setter compares the new value with the stored
 * one and calls OnPropertyChanged with the property's name only on change. No member reads
 * another, so paired values such as LightSetting and LightSettingAuto stay consistent only if
 * callers keep them so.
 */
namespace VmControls
{
	public class QuickSettingViewModel : VmBase
	{
		/// <summary>
		/// Made once by the static initializer; the private constructor blocks creation anywhere
		/// else.
		/// </summary>
		private static QuickSettingViewModel instance = new QuickSettingViewModel();

		private SetLongTimeStatus _wifiStatus;

		private SetLongTimeStatus _lteStatus;

		private SetLongTimeStatus _bluetoothStatus;

		private SetLongTimeStatus _gpsStatus;

		private SetLongTimeStatus _nfcStatus;

		private SetStatus _muteStatus;

		/// <summary>
		/// Integer fields start at 0 and status fields at their enum default until assigned.
		/// </summary>
		private int _lightSettingAuto;

		private int _lightSetting;

		private int _backlightTimeSetting;

		private bool _isBacklightTimeOuterSetting;

		private SetStatus _autoScreenRotateStatus;

		private int _imageQualitySetting;

		private bool _isImageQualityOuterSetting;

		private int _resolutionSetting;

		private int _screenSizeSetting;

		private string _networkProfileSetting;

		public static QuickSettingViewModel Instance
		{
			get { return instance; }
		}

        /// コンストラクタ
        /// 外部からnewされないようにする
        private QuickSettingViewModel()
		{
		}

		/***
		 * WiFi状態
		 */
		public SetLongTimeStatus WiFiStatus
		{
			get{ return _wifiStatus;}
			set
			{
				if(_wifiStatus != value)
				{
					_wifiStatus = value;
					// The string raised uses the property's spelling WiFiStatus, not the field's
					// _wifiStatus; keep it equal to the property name on any rename.
					OnPropertyChanged("WiFiStatus");
				}
			}
		}

		/***
		 * LTE状態
		 */
		public SetLongTimeStatus LteStatus
		{
			get{ return _lteStatus;}
			set
			{
				if(_lteStatus != value)
				{
					_lteStatus = value;
					OnPropertyChanged("LteStatus");
				}
			}
		}

		/***
		 * bluetooth状態
		 */
		public SetLongTimeStatus BluetoothStatus
		{
			get{ return _bluetoothStatus; }
			set
			{
				if (_bluetoothStatus != value)
				{
					_bluetoothStatus = value;
					OnPropertyChanged("BluetoothStatus");
				}
			}
		}

		/***
		 * GPS状態
		 */
		public SetLongTimeStatus GpsStatus
		{
			get { return _gpsStatus; }
			set
			{
				if (_gpsStatus != value)
				{
					_gpsStatus = value;
					OnPropertyChanged("GpsStatus");
				}
			}
		}
		/***
		 * NFC状態
		 */
		public SetLongTimeStatus NfcStatus
		{
			get{ return _nfcStatus;}
			set
			{
				if(_nfcStatus != value)
				{
					_nfcStatus = value;
					OnPropertyChanged("NfcStatus");
				}
			}
		}

		/***
		 * ミュート状態
		 */
		public SetStatus MuteStatus
		{
			get{ return _muteStatus;}
			set
			{
				if(_muteStatus != value)
				{
					_muteStatus = value;
					OnPropertyChanged("MuteStatus");
				}
			}
		}

		/***
		 * 明るさ自動設定
		 */
		public int LightSettingAuto
		{
			get{ return _lightSettingAuto;}
			set
			{
				if(_lightSettingAuto != value)
				{
					_lightSettingAuto = value;
					OnPropertyChanged("LightSettingAuto");
				}
			}
		}

		/***
		 * 明るさ手動設定
		 */
		public int LightSetting
		{
			get{ return _lightSetting;}
			set
			{
				if(_lightSetting != value)
				{
					_lightSetting = value;
					OnPropertyChanged("LightSetting");
				}
			}
		}

		/***
		 * バックライト点灯時間操設定
		 */
		public int BackLightTimeSetting
		{
			get{ return _backlightTimeSetting;}
			set
			{
				if(_backlightTimeSetting != value)
				{
					_backlightTimeSetting = value;
					// The same holds for BackLightTimeSetting and IsBackLightTimeOuterSetting,
					// whose capital L differs from their backing fields.
					OnPropertyChanged("BackLightTimeSetting");
				}
			}
		}

		/***
		 * バックライト点灯時間セレクタ
		 */
		public bool IsBackLightTimeOuterSetting
		{
			get{ return _isBacklightTimeOuterSetting;}
			set
			{
				if(_isBacklightTimeOuterSetting != value)
				{
					_isBacklightTimeOuterSetting = value;
					OnPropertyChanged("IsBackLightTimeOuterSetting");
				}
			}
		}

		/***
		 * 画面回転ロック自動設定
		 */
		public SetStatus AutoScreenRotateStatus
		{
			get{ return _autoScreenRotateStatus;}
			set
			{
				if(_autoScreenRotateStatus != value)
				{
					_autoScreenRotateStatus = value;
					OnPropertyChanged("AutoScreenRotateStatus");
				}
			}
		}

		/***
		 * 画質設定
		 */
		public int ImageQualitySetting
		{
			get{ return _imageQualitySetting;}
			set
			{
				if(_imageQualitySetting != value)
				{
					// No range check is made, so any int, negatives included, is stored and
					// announced.
					_imageQualitySetting = value;
					OnPropertyChanged("ImageQualitySetting");
				}
			}
		}

		/***
		 * 画質表示用セレクタ
		 */
		public bool IsImageQualityOuterSetting
		{
			get{ return _isImageQualityOuterSetting;}
			set
			{
				if(_isImageQualityOuterSetting != value)
				{
					_isImageQualityOuterSetting = value;
					OnPropertyChanged("IsImageQualityOuterSetting");
				}
			}
		}

		/***
		 * 解像度設定
		 */
		public int ResolutionSetting
		{
			get{ return _resolutionSetting;}
			set
			{
				if(_resolutionSetting != value)
				{
					_resolutionSetting = value;
					OnPropertyChanged("ResolutionSetting");
				}
			}
		}

		/***
		 * 画面サイズ設定
		 */
		public int ScreenSizeSetting
		{
			get{ return _screenSizeSetting;}
			set
			{
				if(_screenSizeSetting != value)
				{
					_screenSizeSetting = value;
					OnPropertyChanged("ScreenSizeSetting");
				}
			}
		}
		/***
		 * ネットワークプロファイル
		 */
		public string NetworkProfileSetting
		{
			get{ return _networkProfileSetting;}
			set
			{
				// Null and an empty string count as different profiles, so switching between them
				// raises a notification.
				if(_networkProfileSetting != value)
				{
					_networkProfileSetting = value;
					OnPropertyChanged("NetworkProfileSetting");
				}
			}
		}
	} // public class QuickSettingViewModel : VmBase
} // namespace VmControls
