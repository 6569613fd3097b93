/*
 * Holds device information strings and updater state shared through Instance. Plain properties
 * store a value and call OnPropertyChanged only when it changes. UpdaterList replaces its list
 * only when the contents differ. UpdaterStatus and UpdaterIndication change their fields under one
 * shared lock and raise notifications after leaving it, including for UpdaterStatusInverted and
 * for UpdaterIndication, whose getter combines both flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VmControls
{
	public class InfoSettingViewModel : VmBase
	{
		/// <summary>
		/// The constructor is public, so other objects can be created; they hold their own values,
		/// separate from Instance.
		/// </summary>
		private static InfoSettingViewModel instance = new InfoSettingViewModel();

		private string _manufacturer;
		private string _modelName;

		private string _serialNumber;

		private string _biosVersion;

		private string _osVersion;

		private string _sn1AssistantVersion;

		private string _electronicNameplate;

		private string _networkWarning;

		private string _imeiNumber;

		/// <summary>
		/// Starts as an empty list and the setter never stores null, so UpdaterList does not return
		/// null.
		/// </summary>
		private List<string>    _updaterList        = new List<string>();


		private bool            _updaterStatus = false;

		private bool            _updaterNotificationSuppressed  = false;

		private string          _updaterLastUpdated;

		/// <summary>
		/// Guards the compare-and-set of _updaterStatus and _updaterIndication in both setters; the
		/// getters read those fields without taking it.
		/// </summary>
		private object          _updaterLockObject              = new object();

		/// <summary>
		/// Starts true, so UpdaterIndication follows UpdaterStatus until a caller sets it false.
		/// </summary>
		private bool            _updaterIndication              = true;

		private bool			_infoSettingVisible;

		/**
		 * インスタンスを返す
		 **/
		public static InfoSettingViewModel Instance
		{
			get { return instance; }
		}

		/**
		 * コンストラクタ
		 **/
		public InfoSettingViewModel()
		{
		}

		/**
		 * 製造元
		 **/
		public string Manufacturer
		{
			get
			{
				return _manufacturer;
			}
			set
			{
				if(_manufacturer != value)
				{
					_manufacturer = value;
					OnPropertyChanged("Manufacturer");
				}
			}
		}

		/**
		 * モデル名
		 **/
		public string ModelName
		{
			get
			{
				return _modelName;
			}
			set
			{
				if(_modelName != value)
				{
					_modelName = value;
					OnPropertyChanged("ModelName");
				}
			}
		}

		/**
		 * シリアル番号
		 **/
		public string SerialNumber
		{
			get
			{
				return _serialNumber;
			}
			set
			{
				if(_serialNumber != value)
				{
					_serialNumber = value;
					OnPropertyChanged("SerialNumber");
				}
			}
		}

		/**
		 * Bios Version
		 **/
		public string BiosVersion
		{
			get
			{
				return _biosVersion;
			}
			set
			{
				if(_biosVersion != value)
				{
					_biosVersion = value;
					OnPropertyChanged("BiosVersion");
				}
			}
		}

		/**
		 * OSバージョン
		 **/
		public string OsVersion
		{
			get
			{
				return _osVersion;
			}
			set
			{
				if(_osVersion != value)
				{
					_osVersion = value;
					OnPropertyChanged("OsVersion");
				}
			}
		}

		/**
		 * SN1ASバージョン
		 **/
		public string Sn1AssistantVersion
		{
			get
			{
				return _sn1AssistantVersion;
			}
			set
			{
				if(_sn1AssistantVersion != value)
				{
					_sn1AssistantVersion = value;
					OnPropertyChanged("Sn1AssistantVersion");
				}
			}
		}

		/**
		 * 電子銘板
		 **/
		public string ElectronicNameplate
		{
			get
			{
				return _electronicNameplate;
			}
			set
			{
				if(_electronicNameplate != value)
				{
					_electronicNameplate = value;
					OnPropertyChanged("ElectronicNameplate");
				}
			}
		}

		/**
		 * ネットワーク警告
		 **/
		public string NetworkWarning
		{
			get
			{
				return _networkWarning;
			}
			set
			{
				if(_networkWarning != value)
				{
					_networkWarning = value;
					OnPropertyChanged("NetworkWarning");
				}
			}
		}

		/**
		 * IMEI番号
		 **/
		public string ImeiNumber
		{
			get
			{
				return _imeiNumber;
			}
			set
			{
				if(_imeiNumber != value)
				{
					_imeiNumber = value;
					OnPropertyChanged("ImeiNumber");
				}
			}
		}

		/**
		 * アップデータリスト
		 **/
		public List<string> UpdaterList
		{
			get
			{
				return _updaterList;
			}
			set
			{
				// Null empties the current list in place, keeping the same object, and raises no
				// notification.
				if( value == null )
				{
					_updaterList.Clear();
				}
				else
				{
					// SequenceEqual compares element by element in order: a new list with the same
					// strings in the same order is ignored, while ["a","b"] against ["b","a"]
					// counts as a change.
					if( ! _updaterList.SequenceEqual(value) )
					{
						// The caller's list is stored by reference, so later edits to it by the
						// caller show through here without a notification.
						_updaterList	= value;

						OnPropertyChanged("UpdaterList");
					}
				}
			}
		}

		/**
		 * アップデータ状態
		 **/
		public bool UpdaterStatus
		{
			get
			{
				return _updaterStatus;
			}
			set
			{
				bool    changeFlg   = false;
				bool	indicationFlg	= false;

				// The change test and the flag read happen inside the lock, so a concurrent
				// UpdaterIndication write cannot fall between them.
				lock( _updaterLockObject )
				{
					if( _updaterStatus != value )
					{
						_updaterStatus	= value;
						changeFlg       = true;

						// UpdaterIndication returns _updaterIndication && _updaterStatus, so a
						// status change alters it only while the flag is true. With the flag true,
						// status false to true raises three notifications; with the flag false,
						// only two.
						if( _updaterIndication == true )
						{
							indicationFlg   = true;
						}
					}
				}

				if( changeFlg == true )
				{
					OnPropertyChanged("UpdaterStatus");
					OnPropertyChanged("UpdaterStatusInverted");
				}

				if( indicationFlg == true )
				{
					OnPropertyChanged("UpdaterIndication");
				}
			}
		}

		/**
		 * アップデータ状態(反転)
		 **/
		public bool UpdaterStatusInverted
		{
			// Has no field of its own; listeners learn of changes only because the UpdaterStatus
			// setter also raises this name.
			get
			{
				return !_updaterStatus;
			}
		}

		/**
		 * アップデータ不具合検知表示フラグ
		 **/
		public bool UpdaterIndication
		{
			get
			{
				return (_updaterIndication  &&  _updaterStatus);
			}
			set
			{
				bool    changeFlg   = false;

				lock( _updaterLockObject )
				{
					if( _updaterIndication != value )
					{
						_updaterIndication	= value;

						// With status false the combined getter stays false whichever way the flag
						// goes, so nothing is raised.
						if( _updaterStatus == true )
						{
							changeFlg       = true;
						}
					}
				}

				if( changeFlg == true )
				{
					OnPropertyChanged("UpdaterIndication");
				}
			}
		}

		/**
		 * アップデータ通知無効
		 **/
		public bool UpdaterNotificationSuppressed
		{
			get
			{
				return _updaterNotificationSuppressed;
			}
			set
			{
				if(_updaterNotificationSuppressed != value)
				{
					_updaterNotificationSuppressed = value;
					OnPropertyChanged("UpdaterNotificationSuppressed");
				}
			}
		}

		/**
		 * アップデータ最終更新日時
		 **/
		public string UpdaterLastUpdated
		{
			get
			{
				return _updaterLastUpdated;
			}
			set
			{
				if(_updaterLastUpdated != value)
				{
					_updaterLastUpdated = value;
					OnPropertyChanged("UpdaterLastUpdated");
				}
			}
		}

		public bool InfoSettingVisible
		{
			get
			{
				return _infoSettingVisible;
			}
			set
			{
				if(_infoSettingVisible != value)
				{
					_infoSettingVisible = value;
					OnPropertyChanged("InfoSettingVisible");
				}
			}
		}
	} // public class InfoSettingViewModel : VmBase
} // namespace VmControls
