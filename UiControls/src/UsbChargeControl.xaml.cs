/*
 * Shows and sets the USB charge status. The check box is loaded from the view model once, when the
 * control is built, and every later change writes On or Off back to it; Back removes the page.
 */
using System.Windows;
using System.Windows.Controls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// USB charging page (OCEANS only). The check box shows and sets
    /// UsbAdminSettingViewModel.UsbChargeStatus.
    /// </summary>
    public partial class UsbChargeControl : UserControl
    {
        public UsbChargeControl()
        {
            InitializeComponent();

            UsbChargeCheckBox.IsChecked = (UsbAdminSettingViewModel.Instance.UsbChargeStatus == SetStatus.On);
        }

        private void UsbChargeCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            UsbAdminSettingViewModel.Instance.UsbChargeStatus = (UsbChargeCheckBox.IsChecked == true) ? SetStatus.On : SetStatus.Off;
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
