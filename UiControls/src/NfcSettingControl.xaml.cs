/*
 * A WPF user control that loads its XAML layout and closes itself through its back button.
 */
using System.Windows.Controls;

namespace UiControls
{
    /// <summary>
    /// NfcSettingControl.xaml 的交互逻辑
    /// </summary>
    public partial class NfcSettingControl : UserControl
    {
        public NfcSettingControl()
        {
            InitializeComponent();
        }

        private void BackPageButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Passes this instance so the shared PageManager knows which sub-page to remove.
            PageManager.Instance.RemoveSubPage(this);
        }
    }
}
