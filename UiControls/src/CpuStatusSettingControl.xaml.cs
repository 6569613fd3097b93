using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// CPU behaviour page. The choice is bound two-way to CpuStatusSettingViewModel.CpuStatusSetting.
    /// </summary>
    public partial class CpuStatusSettingControl : UserControl
    {
        public CpuStatusSettingControl()
        {
            InitializeComponent();

            // Keep is a scene value, so only the three speeds are offered here.
            CpuStatusListBox.ItemsSource = new List<KeyValuePair<CpuStatus, string>>()
            {
                new KeyValuePair<CpuStatus, string>(CpuStatus.Normal, LanguageResources.Properties.Resources.ADMIN_SYS_CPU_NORMAL_RADIO),
                new KeyValuePair<CpuStatus, string>(CpuStatus.Middle, LanguageResources.Properties.Resources.ADMIN_SYS_CPU_MIDDLE_RADIO),
                new KeyValuePair<CpuStatus, string>(CpuStatus.Low, LanguageResources.Properties.Resources.ADMIN_SYS_CPU_LOW_RADIO)
            };
            DataContext = CpuStatusSettingViewModel.Instance;
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
