using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DeviceControls;
using VmControls;

namespace UiControls
{
    /// <summary>
    /// Shortcut-key sheets for the application in front. Shows the enabled sheets of
    /// SharedDatas.ShortcutkeyDataList with the application's own sheet selected; a key sends its
    /// combination through ShortcutkeyAssistAPI.SendShortcutkey. Held keys are released when the
    /// control is hidden.
    /// </summary>
    public partial class ShortcutKeyControl : UserControl
    {
        /// <summary>
        /// True when a keyboard pad opened it as a large sub page (PageManager.AddLargeSubPage);
        /// otherwise ShortcutWindow hosts it.
        /// </summary>
        public bool IsImeAssistRoute { get; set; }

        public ShortcutKeyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each showing selects the sheet of the application then in front (ShortcutWindow is
        /// shown again and again); hiding or unloading releases the keys a sheet held down.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsVisible)
            {
                // A key sent with isHold (e.g. Ctrl for wheel zoom) stays down until this.
                ShortcutkeyAssistAPI.ReleaseHoldkeys();
                return;
            }

            ShortcutkeyData sheet = ShortcutkeyAssistAPI.GetShortcutkeyData(ShortcutkeyAssistAPI.GetShortcutkeyAssistApl());

            var sheets = SharedDatas.Instance.ShortcutkeyDataList.Where(x => x.IsEnabled).ToList();
            SheetListBox.ItemsSource = sheets;
            SheetListBox.SelectedItem = (sheet == null) ? null : sheets.FirstOrDefault(x => x.SheetId == sheet.SheetId);
            if (SheetListBox.SelectedItem == null && sheets.Count > 0)
            {
                SheetListBox.SelectedIndex = 0;
            }
        }

        private void SheetListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var sheet = SheetListBox.SelectedItem as ShortcutkeyData;
            // Empty slots of a sheet have no key to send.
            KeyItemsControl.ItemsSource = (sheet == null || sheet.ShortcutkeyInputData == null) ? null
                : sheet.ShortcutkeyInputData.Where(x => x != null).ToList();
        }

        private void KeyButton_Click(object sender, RoutedEventArgs e)
        {
            var data = ((FrameworkElement)sender).DataContext as ShortcutkeyInputData;
            ShortcutkeyAssistAPI.SendShortcutkey(data);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            if (IsImeAssistRoute)
            {
                PageManager.Instance.RemoveLargeSubPage(this);
            }
            else
            {
                Window.GetWindow(this).Hide();
            }
        }
    }
}
