/*
 * Picks the manual title, description and button text when the page is built: the OCEANS set when
 * StartupApi.IsOceans() is true, the standard set otherwise. Everything else shown comes from the
 * shared InfoSettingViewModel set as DataContext. The visibility handler keeps the view model's
 * InfoSettingVisible equal to the page's IsVisible. Each button calls one InfoSetting method with
 * no arguments.
 */
using System.Windows;
using System.Windows.Controls;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Device information and updates page, bound to InfoSettingViewModel. The manual,
    /// registration and update buttons open their pages through InfoSetting.
    /// </summary>
    public partial class InfoSettingControl : UserControl
    {
        public InfoSettingControl()
        {
            InitializeComponent();

            // The three texts always come from the same set, so OCEANS and standard wording never
            // mix on one page.
            if (StartupApi.IsOceans())
            {
                ManualTitleText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_INFO_ELEC_MANUAL_OCEANS;
                ManualDescriptionText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_INFO_ELEC_MANUAL_DESCRIPTION_OCEANS;
                ManualButton.Content = LanguageResources.Properties.Resources.ADMIN_SYS_INFO_ELEC_MANUAL_REF_OCEANS;
            }
            else
            {
                ManualTitleText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_INFO_ELEC_MANUAL;
                ManualDescriptionText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_INFO_ELEC_MANUAL_DESCRIPTION;
                ManualButton.Content = LanguageResources.Properties.Resources.ADMIN_SYS_INFO_ELEC_MANUAL_REF;
            }
            DataContext = InfoSettingViewModel.Instance;
        }

        /// <summary>
        /// MainWindow's update toast is not shown while this page is on screen.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // IsVisible already holds the new state when this event runs, so the flag also turns
            // false when the page is removed from the stack.
            InfoSettingViewModel.Instance.InfoSettingVisible = IsVisible;
        }

        private void ManualButton_Click(object sender, RoutedEventArgs e)
        {
            InfoSetting.ShowElectronicManual();
        }

        private void RegistrationButton_Click(object sender, RoutedEventArgs e)
        {
            InfoSetting.ShowProductRegistration();
        }

        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            InfoSetting.ShowProductUpdate();
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
