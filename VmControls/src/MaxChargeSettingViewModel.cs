/*
 * Holds a ChargeStatus setting and a BtteryStatus value behind Instance, calling OnPropertyChanged
 * with the matching property name only when an assigned value differs from the stored one.
 */
namespace VmControls
{
	public class MaxChargeSettingViewModel : VmBase
	{
		/// <summary>
		/// The private constructor leaves this static initializer as the only place an object is
		/// made.
		/// </summary>
		private static MaxChargeSettingViewModel instance = new MaxChargeSettingViewModel();

		private ChargeStatus _maxChargeSetting;

		private BtteryStatus _batteryStatus;

		/**
		 * インスタンスを返す
		 **/
		public static MaxChargeSettingViewModel Instance
		{
			get { return instance; }
		}

		/**
		 * コンストラクタ
		 * 外部からnewされないようにする
		 **/
		private MaxChargeSettingViewModel()
		{
		}

		public ChargeStatus MaxChargeSetting
		{
			get{ return _maxChargeSetting;}
			set
			{
				if(_maxChargeSetting != value)
				{
					_maxChargeSetting = value;
					OnPropertyChanged("MaxChargeSetting");
				}
			}
		}

		public BtteryStatus BatteryStatus
		{
			get{ return _batteryStatus;}
			set
			{
				if(_batteryStatus != value)
				{
					_batteryStatus = value;
					OnPropertyChanged("BatteryStatus");
				}
			}
		}
	} // public class MaxChargeSettingViewModel : VmBase
} // namespace VmControls
