/*
 * Builds the charge cap page. It fills the cap list with three fixed choices, each paired with its
 * display string, and binds the page to the shared MaxChargeSettingViewModel. It then sets the
 * battery health label and description once, from the view model's battery status. That status is
 * read only in the constructor, so a change while the page is open does not update the shown
 * health.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Charge cap page. The cap is bound two-way to MaxChargeSettingViewModel.MaxChargeSetting;
    /// the battery health is shown from its BatteryStatus.
    /// </summary>
    public partial class MaxChargeSettingControl : UserControl
    {
        public MaxChargeSettingControl()
        {
            InitializeComponent();

            // Each item pairs a ChargeStatus value with its localized label, listed in the order
            // 100, 80, 50.
            MaxChargeListBox.ItemsSource = new List<KeyValuePair<ChargeStatus, string>>()
            {
                new KeyValuePair<ChargeStatus, string>(ChargeStatus.Charge100, LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_100),
                new KeyValuePair<ChargeStatus, string>(ChargeStatus.Charge80, LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_80),
                new KeyValuePair<ChargeStatus, string>(ChargeStatus.Charge50, LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_50)
            };
            DataContext = MaxChargeSettingViewModel.Instance;

            // Each of the four statuses sets a short label and a longer description. A status
            // outside these cases leaves both texts unset by this code.
            switch (MaxChargeSettingViewModel.Instance.BatteryStatus)
            {
                case BtteryStatus.Satisfactory:
                    BatteryStatusText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_GOOD_DISPLAY;
                    BatteryStatusDescription.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_GOOD;
                    break;
                case BtteryStatus.Normal:
                    BatteryStatusText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_NORMAL_DISPLAY;
                    BatteryStatusDescription.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_NORMAL;
                    break;
                case BtteryStatus.Consmption:
                    BatteryStatusText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_CAUTION_DISPLAY;
                    BatteryStatusDescription.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_CAUTION;
                    break;
                case BtteryStatus.Warning:
                    BatteryStatusText.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_WARNING_DISPLAY;
                    BatteryStatusDescription.Text = LanguageResources.Properties.Resources.ADMIN_SYS_MAX_CHARGE_BATTERY_STATUS_WARNING;
                    break;
            }
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is saved here; leaving the page only removes it as a sub page.
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
