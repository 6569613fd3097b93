/*
 * Keeps device-description strings (manufacturer, model, serial, BIOS, OS and Sn1Assistant
 * versions, nameplate, IMEI) and an integer DisplayPosition in one object reached through
 * Instance. Every setter compares the new value with the stored one and calls OnPropertyChanged
 * with the property's name only when they differ, so writing the same value twice raises a single
 * notification. Nothing in this class fills the values; other code assigns them through the
 * properties.
 */
namespace VmControls
{
	public class EnvironmentSettingModelView : VmBase
	{
		/// <summary>
		/// Built by the static field initializer. The class declares no constructor, so its
		/// implicit public one lets other code create separate objects that do not share this
		/// state.
		/// </summary>
		private static EnvironmentSettingModelView instance = new EnvironmentSettingModelView();

		private string _manufacturer;
		private string _modelName;

		private string _serialNumber;

		private string _biosVersion;

		private string _osVersion;

		private string _sn1AssistantVersion;

		private string _electronicNameplate;

		private string _imeiNumber;

		/// <summary>
		/// Starts at 0 until a caller assigns another position.
		/// </summary>
		private int _displayPosition = 0;


		public static EnvironmentSettingModelView Instance
		{
			get { return instance; }
		}

		public string Manufacturer
		{
			get
			{
				return _manufacturer;
			}
			set
			{
				// String != compares contents, so an equal string in a new object counts as no
				// change, while null and an empty string count as different values.
				if(_manufacturer != value)
				{
					_manufacturer = value;
					OnPropertyChanged("Manufacturer");
				}
			}
		}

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

		public int DisplayPosition
		{
			get
			{
				return _displayPosition;
			}
			set
			{
				if(_displayPosition != value)
				{
					_displayPosition = value;
					OnPropertyChanged("DisplayPosition");
				}
			}
		}

	} // public class EnvironmentSettingModelView : VmBase
} // namespace VmControls
