using System.Windows;
using System.Windows.Controls;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Window (text) size page. Lists SharedDatas.ScreenSizeDataList, shows
    /// QuickSettingViewModel.ScreenSizeSetting and applies a choice with QuickSetting.SetScreenSize.
    /// </summary>
    public partial class WindowSizeControl : UserControl
    {
        public WindowSizeControl()
        {
            InitializeComponent();

            ScreenSizeListBox.ItemsSource = SharedDatas.Instance.ScreenSizeDataList;
            DataContext = QuickSettingViewModel.Instance;
        }

        private void ScreenSizeListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var data = ScreenSizeListBox.SelectedItem as ScreenSizeData;
            // The binding selects the current size too; only a different size goes to the device.
            if (data != null && data.ScreenSizeDataId != QuickSettingViewModel.Instance.ScreenSizeSetting)
            {
                QuickSetting.SetScreenSize(data.ScreenSizeDataId);
            }
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
