/*
 * Stores one HandednessStatus reached through Instance and calls
 * OnPropertyChanged("HandednessSetting") only when an assigned value differs from the one already
 * held.
 */
namespace VmControls
{
	public class HandednessSettingViewModel : VmBase
	{
		private static HandednessSettingViewModel instance = new HandednessSettingViewModel();

		private HandednessStatus _handednessSetting;

		public static HandednessSettingViewModel Instance
		{
			get { return instance; }
		}
		public HandednessStatus HandednessSetting
		{
			get{ return _handednessSetting;}
			set
			{
				if(_handednessSetting != value)
				{
					_handednessSetting = value;
					OnPropertyChanged("HandednessSetting");
				}
			}
		}
	} // public class HandednessSettingViewModel : VmBase
} // namespace VmControls
