/*
 * Holds one shared CpuStatus value through Instance and calls
 * OnPropertyChanged("CpuStatusSetting") only when the assigned value differs from the one already
 * stored, so repeated writes stay silent.
 */
namespace VmControls
{
	public class CpuStatusSettingViewModel : VmBase
	{
		private static CpuStatusSettingViewModel instance = new CpuStatusSettingViewModel();

		private CpuStatus _cpuStatusSetting;

		public static CpuStatusSettingViewModel Instance
		{
			get { return instance; }
		}
		public CpuStatus CpuStatusSetting
		{
			get{ return _cpuStatusSetting;}
			set
			{
				if(_cpuStatusSetting != value)
				{
					_cpuStatusSetting = value;
					OnPropertyChanged("CpuStatusSetting");
				}
			}
		}
	} // public class CpuStatusSettingViewModel : VmBase
} // namespace VmControls
