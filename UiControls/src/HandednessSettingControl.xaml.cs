/*
 * Builds the two handedness choices, right and left, each keyed by its HandednessStatus value. The
 * code-behind has no selection handler, so the choice is stored only through the view model set as
 * DataContext. The back button takes the page off the sub page stack.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Handedness page. The choice is bound two-way to HandednessSettingViewModel.HandednessSetting.
    /// </summary>
    public partial class HandednessSettingControl : UserControl
    {
        public HandednessSettingControl()
        {
            InitializeComponent();

            // Each item carries its name and its description.
            HandednessListBox.ItemsSource = new List<KeyValuePair<HandednessStatus, string[]>>()
            {
                new KeyValuePair<HandednessStatus, string[]>(HandednessStatus.Right, new string[] {
                    LanguageResources.Properties.Resources.ADMIN_SYS_HAND_RIGHT_HAND,
                    LanguageResources.Properties.Resources.ADMIN_SYS_HAND_RIGHT_HAND_DESCRIPTION }),
                new KeyValuePair<HandednessStatus, string[]>(HandednessStatus.Left, new string[] {
                    LanguageResources.Properties.Resources.ADMIN_SYS_HAND_LEFT_HAND,
                    LanguageResources.Properties.Resources.ADMIN_SYS_HAND_LEFT_HAND_DESCRIPTION })
            };
            // This is the shared Instance, so the page shows the setting held there rather than a
            // copy of its own.
            DataContext = HandednessSettingViewModel.Instance;
        }

        private void BackPageButton_Click(object sender, RoutedEventArgs e)
        {
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
