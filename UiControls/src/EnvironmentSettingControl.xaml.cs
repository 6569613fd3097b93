using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Environment page: the panel side, bound two-way to EnvironmentSettingModelView.DisplayPosition
    /// (MainWindow's size timer moves the panel when it changes), and the tutorial reset.
    /// </summary>
    public partial class EnvironmentSettingControl : UserControl
    {
        public EnvironmentSettingControl()
        {
            InitializeComponent();

            // MainWindow docks the panel right for 0 and left for any other value.
            DisplayPositionListBox.ItemsSource = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>(0, LanguageResources.Properties.Resources.ADMIN_SYS_ENV_DISPLAY_RIGHT),
                new KeyValuePair<int, string>(1, LanguageResources.Properties.Resources.ADMIN_SYS_ENV_DISPLAY_LEFT)
            };
            DataContext = EnvironmentSettingModelView.Instance;
        }

        private void HowtoResetButton_Click(object sender, RoutedEventArgs e)
        {
            // Every tutorial shows again on its next opening.
            PageManager.Instance.ClearHowToFlg();
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
