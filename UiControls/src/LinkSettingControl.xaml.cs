using System.Windows;
using System.Windows.Controls;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Link settings page: the SSID and key the link uses (SmartphoneDirectViewModel.SsidText and
    /// SecurityKeyText, saved with SmartphoneDirect.SetValue when the page closes) and whether the
    /// meeting application starts (IsTdlStart).
    /// </summary>
    public partial class LinkSettingControl : UserControl
    {
        public LinkSettingControl()
        {
            InitializeComponent();

            // StartupApi.ReadDeviceStatus read the saved values into the view model.
            KeyPasswordBox.Password = SmartphoneDirectViewModel.Instance.SecurityKeyText;
            DataContext = SmartphoneDirectViewModel.Instance;
        }

        private void KeyPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            SmartphoneDirectViewModel.Instance.SecurityKeyText = KeyPasswordBox.Password;
        }

        /// <summary>
        /// Shows the key as plain text while ticked, masked otherwise.
        /// </summary>
        private void KeyDisplayCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            if (KeyDisplayCheckBox.IsChecked == true)
            {
                KeyPasswordBox.Visibility = Visibility.Collapsed;
                KeyTextBox.Visibility = Visibility.Visible;
            }
            else
            {
                KeyPasswordBox.Password = SmartphoneDirectViewModel.Instance.SecurityKeyText;
                KeyTextBox.Visibility = Visibility.Collapsed;
                KeyPasswordBox.Visibility = Visibility.Visible;
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SmartphoneDirect.SetValue("SSID", SmartphoneDirectViewModel.Instance.SsidText);
            SmartphoneDirect.SetValue("KEY", SmartphoneDirectViewModel.Instance.SecurityKeyText);
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
