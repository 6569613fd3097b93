/*
 * Builds the admin settings menu, where each button handler creates a new settings page and hands
 * it to PageManager.Instance, with Help going through AddLargeSubPage2 instead of AddSubPage. The
 * constructor picks which buttons show from StartupApi.IsOceans(). Outside that mode it binds the
 * two info buttons to InfoSettingViewModel.Instance so the highlighted one follows UpdaterStatus
 * and the plain one follows UpdaterStatusInverted. Each time the control becomes visible outside
 * that mode, it shows or removes one lazily built MessageBoxControl that announces an available
 * update and can suppress later notices.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using LanguageResources.Properties;

namespace UiControls
{
    public partial class AdminSettingsControl : UserControl
    {


        public AdminSettingsControl()
        {
            InitializeComponent();

            // In IsOceans mode the USB charge button replaces the image quality button, and this
            // branch sets no bindings on the info buttons.
            if(DeviceControls.StartupApi.IsOceans())
            { 
                UsbSettingButton.Visibility = Visibility.Visible;
                ImageQualitySettingButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                UsbSettingButton.Visibility = Visibility.Collapsed;
                ImageQualitySettingButton.Visibility = Visibility.Visible;

                // BooleanToVisibilityConverter turns true into Visible and false into Collapsed.
                // OneWay lets the singleton view model drive the button without writing back.
                Binding myVisbiliityBinding = new Binding();
                myVisbiliityBinding.Converter = new System.Windows.Controls.BooleanToVisibilityConverter();
                myVisbiliityBinding.Source = VmControls.InfoSettingViewModel.Instance;
                myVisbiliityBinding.Path = new PropertyPath("UpdaterStatus");
                myVisbiliityBinding.Mode = BindingMode.OneWay;

                // The highlighted info button is visible only while UpdaterStatus is true.
                this.InfoSettingButtonHilighted.SetBinding(TouchButton.VisibilityProperty, myVisbiliityBinding);

                Binding myVisbiliityBinding2 = new Binding();
                myVisbiliityBinding2.Converter = new System.Windows.Controls.BooleanToVisibilityConverter();
                myVisbiliityBinding2.Source = VmControls.InfoSettingViewModel.Instance;
                myVisbiliityBinding2.Path = new PropertyPath("UpdaterStatusInverted");
                myVisbiliityBinding2.Mode = BindingMode.OneWay;

                // The plain info button follows UpdaterStatusInverted, so the two bindings swap
                // which info button appears as the view model changes.
                this.InfoSettingButton.SetBinding(TouchButton.VisibilityProperty, myVisbiliityBinding2);

            }


        }


        /// <summary>
        /// A new page object is built on every click, so nothing a page held survives between
        /// visits.
        /// </summary>
        private void ImeSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var ImeSettingControl = new ImeSettingControl();
            PageManager.Instance.AddSubPage(ImeSettingControl);
        }

        private void ShortcutKeySettingButton_Click(object sender, RoutedEventArgs e)
        {

            var ShortcutKeySettingControl = new ShortcutKeySettingControl();
            PageManager.Instance.AddSubPage(ShortcutKeySettingControl);
        }


        /// <summary>
        /// Reachable only in IsOceans mode, since the constructor collapses this button otherwise.
        /// </summary>
        private void UsbSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var UsbChargeControl = new UsbChargeControl();

            PageManager.Instance.AddSubPage(UsbChargeControl);
        }

        private void MaxChargeSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var MaxChargeSettingControl = new MaxChargeSettingControl();

            PageManager.Instance.AddSubPage(MaxChargeSettingControl);
        }

        private void HandednessSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var HandednessSettingControl = new HandednessSettingControl();

            PageManager.Instance.AddSubPage(HandednessSettingControl);
        }
        private void InfoSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var InfoSettingControl = new InfoSettingControl();

            PageManager.Instance.AddSubPage(InfoSettingControl);
        }

        private void NetworkProfileSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var networkProfileSettingControl = new NetworkProfileSettingControl();

            PageManager.Instance.AddSubPage(networkProfileSettingControl);
        }

        /// <summary>
        /// Reachable only outside IsOceans mode, where the constructor makes this button visible.
        /// </summary>
        private void ImageQualitySettingButton_Click(object sender, RoutedEventArgs e)
        {
            var imageQualityControl = new ImageQualitySettingControl();

            PageManager.Instance.AddSubPage(imageQualityControl);
        }
        private void EnvironmentSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var environmentControl = new EnvironmentSettingControl();

            PageManager.Instance.AddSubPage(environmentControl);
        }

        private void CpuBehaviorSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var cpuStatusSettingControl = new CpuStatusSettingControl();

            PageManager.Instance.AddSubPage(cpuStatusSettingControl);
        }

        private void WindowSizwButton_Click(object sender, RoutedEventArgs e)
        {
            var windowSizeControl = new WindowSizeControl();
            PageManager.Instance.AddSubPage(windowSizeControl);
        }

        private void LinkSettingButton_Click(object sender, RoutedEventArgs e)
        {
            var linkSettingControl = new LinkSettingControl();
            PageManager.Instance.AddSubPage(linkSettingControl);
        }

        /// <summary>
        /// Marking boundary feedback handled stops WPF from passing the overscroll to the window,
        /// which would otherwise shift the whole window when a touch pan reaches the end of the
        /// scroll range.
        /// </summary>
        private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            e.Handled = true;
        }

        private void HelpButton_Click(object sender, RoutedEventArgs e)
        {
            var help = new Help();
            PageManager.Instance.AddLargeSubPage2(help);

        }

       
        /// <summary>
        /// Created on first need and then reused. Its OK and Cancel handlers are attached only at
        /// creation, so showing it again does not stack duplicate handlers.
        /// </summary>
        MessageBoxControl _updaterNotificationMessageBox = null;
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
          
            // No updater notification is shown in IsOceans mode.
            if (DeviceControls.StartupApi.IsOceans())
            {
                return;
            }


            // Only becoming visible triggers the check; hiding the control leaves any open
            // notification as it is.
            if(IsVisible)
            {

                // Both conditions must hold. For example, UpdaterStatus true with suppression off
                // shows the box, while status false or suppression on removes it.
                if(VmControls.InfoSettingViewModel.Instance.UpdaterStatus &&  !VmControls.InfoSettingViewModel.Instance.UpdaterNotificationSuppressed )
                {
                    if(_updaterNotificationMessageBox == null)
                    {
                        _updaterNotificationMessageBox = new MessageBoxControl();
                        _updaterNotificationMessageBox.ExtraCheckBox.Visibility  = Visibility.Visible;
                        _updaterNotificationMessageBox.SetText(LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_TITLE,
                                                                LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_DESCRIPTION,
                                                                LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_EXTRA_CHECKBOX);
                        _updaterNotificationMessageBox.OkButton.Content = LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_OK_BUTTON;
                        _updaterNotificationMessageBox.OkButton.Click += new RoutedEventHandler(UpdaterNotificationOkButton_Click);
                        _updaterNotificationMessageBox.CancelButton.Content = LanguageResources.Properties.Resources.ADMIN_NOTIFICATION_CANCEL_BUTTON;
                        _updaterNotificationMessageBox.CancelButton.Click += new RoutedEventHandler(UpdaterNotificationCancelButton_Click);

                    }
                    // Unticks the checkbox on every showing, so a tick left from an earlier
                    // showing does not carry over.
                    _updaterNotificationMessageBox.ExtraCheckBox.IsChecked = false;
                    // Removing before adding keeps the same box from being stacked twice when
                    // visibility toggles while it is still open.
                    PageManager.Instance.RemoveSubPage(_updaterNotificationMessageBox);
                    PageManager.Instance.AddSubPage(_updaterNotificationMessageBox);



                }
                else
                {
                     // Closes a box left from an earlier showing once the update flag clears or
                     // suppression is turned on.
                     PageManager.Instance.RemoveSubPage(_updaterNotificationMessageBox);
  
                }
            }
           
        }

        /// <summary>
        /// Opens the info page and then asks DeviceControls to show the product update. Suppression
        /// is recorded only if the checkbox was ticked.
        /// </summary>
        private void UpdaterNotificationOkButton_Click(object sender, RoutedEventArgs e)
        {
             
            var InfoSettingControl = new InfoSettingControl();
            PageManager.Instance.AddSubPage(InfoSettingControl);

            DeviceControls.InfoSetting.ShowProductUpdate();

            // IsChecked is a nullable bool, so comparing with true treats the indeterminate state
            // as unticked.
            if (_updaterNotificationMessageBox.ExtraCheckBox.IsChecked == true)
            {
                DeviceControls.InfoSetting.SuppressUpdaterNotification();
            }

        }
        /// <summary>
        /// Cancel only records suppression when ticked and opens no page.
        /// </summary>
        private void UpdaterNotificationCancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (_updaterNotificationMessageBox.ExtraCheckBox.IsChecked == true)
            {
                DeviceControls.InfoSetting.SuppressUpdaterNotification();
            }
        }


        /// <summary>
        /// The cast throws for any sender that is not a TouchButton, and the empty catch swallows
        /// that exception so such a sender is ignored.
        /// </summary>
        private void TouchButton_TouchDown(object sender, TouchEventArgs e)
        {
            try
            {
                var button = (TouchButton)sender;
                button.IsTouched = true;
            }
            catch (Exception)
            { 
            }

        }
        /// <summary>
        /// Clears the flag set on touch down, with the same swallowing of a failed cast.
        /// </summary>
        private void TouchButton_TouchUp(object sender, TouchEventArgs e)
        {
            try
            {
                var button = (TouchButton)sender;
                button.IsTouched = false;
            }
            catch (Exception)
            {
            }
        }

    }
}
