using System.Windows;
using System.Windows.Controls;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Picture mode page (not on OCEANS). Lists SharedDatas.ImageQualityDataList, shows
    /// QuickSettingViewModel.ImageQualitySetting and applies a choice with QuickSetting.SetImageQuality.
    /// </summary>
    public partial class ImageQualitySettingControl : UserControl
    {
        public ImageQualitySettingControl()
        {
            InitializeComponent();

            ImageQualityListBox.ItemsSource = SharedDatas.Instance.ImageQualityDataList;
            DataContext = QuickSettingViewModel.Instance;
        }

        private void ImageQualityListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var data = ImageQualityListBox.SelectedItem as ImageQualityData;
            // The binding selects the current mode too; only a different mode goes to the device.
            if (data != null && data.ImageQualityDataId != QuickSettingViewModel.Instance.ImageQualitySetting)
            {
                QuickSetting.SetImageQuality(data.ImageQualityDataId);
            }
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
